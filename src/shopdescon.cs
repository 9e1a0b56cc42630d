/*
 * Fills the shop description dialog and keeps the shown goods id in shopid, which shopcon reads
 * when the dialog's button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
public class shopdescon : MonoBehaviour
{
    public Image itembg;
    public Text name12;
    public Text names;
    public Text names_2;
    public Text des;
    public Image btn_name;
    public Button button;
    public Button closeBtn;
    public int shopid;
    private void Awake() {
        // Takes name12 from the sixth child, replacing any inspector value; SetValue skips it when
        // that child has no Text.
        name12 = transform.transform.GetChild(5).gameObject.GetComponent<Text>();
    }
    public void SetValue(int qualityId, int ids, string namez, string namess, string names_2s, string dess, string imgbg = "", string btn_names = "bigButton_35") {
        // An empty button name falls back to bigButton_35, and an empty imgbg keeps the current
        // background sprite.
        if (btn_names == "") {
            btn_names = "bigButton_35";
        }
        shopid = ids;
        if (name12 != null) {
            name12.text = namez;
        }
        names.text = namess;
        names_2.text = names_2s;
        des.text = dess;
        btn_name.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + btn_names);
        itembg.transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityId);
        if (imgbg != "") {
            itembg.sprite = UtilPic.setUGUISprite("Texture/prop/" + imgbg);
        }
    }
}
