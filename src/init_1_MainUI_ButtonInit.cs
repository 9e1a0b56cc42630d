/*
 * Sets a button's sprite and caption, then sizes its BoxCollider to the sprite so the clickable
 * area matches the picture.
 */
using UnityEngine;
using WW;

public class init_1_MainUI_ButtonInit : MonoBehaviour {

    public UISprite sp;
    public UILabel label;

    public void init(string spName, string label) {
        UtilPic.setUISprite(spName, sp);
        this.label.text = label;
        gameObject.GetComponent<BoxCollider>().size = new Vector3(sp.width, sp.height, 0f);
    }
}
