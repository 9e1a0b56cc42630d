/*
 * Fills an icon cell: SetValue finds its child sprites and label, shows the count, sets the icon
 * by name, and sizes it by type.
 */
using UnityEngine;
using WW;

public class aSingleActivity_SpriteCon : MonoBehaviour
{
    private UISprite sprite;
    private UILabel lable;
    private UISprite bg_Sprite;
    public void SetValue(int num, string Sptite, int type)
    {
        sprite = this.transform.Find("icon_1").GetComponent<UISprite>();
        lable = this.transform.Find("Label").GetComponent<UILabel>();
        bg_Sprite = this.transform.Find("Sprite").GetComponent<UISprite>();

        lable.text = num.ToString();
        // Counts of 1 or less show no number, so 1 gives an empty label and 5 shows "5".
        if (num <= 1)
        {
            lable.text = "";
        }

        WW.UtilPic.setUISprite(Sptite, sprite);
        // Type 3 sizes both the icon and the background to 60x75; other types size only the icon,
        // to 80x80.
        if (type == 3)
        {
            sprite.height = 75;
            sprite.width = 60;
            bg_Sprite.height = 75;
            bg_Sprite.width = 60;
        }
        else
        {
            sprite.height = 80;
            sprite.width = 80;
        }

    }

}
