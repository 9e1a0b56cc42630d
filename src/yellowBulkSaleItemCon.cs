/*
 * One row in a bulk-sale list. SetValue gives the object named "1" the yellow style and every
 * other object the blue style. It then builds a title from the level and the rune count. A click
 * sends OnRuneClick, carrying this object's name, to the ancestor three levels up.
 */
using UnityEngine;
using WW;

public class yellowBulkSaleItemCon : MonoBehaviour
{
    /// <summary>
    /// Texture names passed to UtilPic.setTextureByPicName for the row background.
    /// </summary>
    private string yellow = "ls_020_2";
    private string blue = "ls_020_1";
    public UILabel rune_num;
    public UITexture Bg;
    public UILabel title_label;
    public void SetValue(int levels, int rune_nums)
    {
        if (this.name == "1")
        {
            ChangeColor(true);
        }
        else
        {
            ChangeColor(false);
        }


        string s = "";
        // Zero or negative counts display as x0; a count of 5 gives string 800127 followed by
        // "x5".
        if (rune_nums > 0)
        {
            s = GameTranslation.getTranslationStr(800127) + "x" + rune_nums.ToString();
        }
        else
        {
            s = GameTranslation.getTranslationStr(800127) + "x" + 0.ToString();
        }

        this.title_label.fontSize = 24;
        // Font size is set before the text, so the title is laid out at 24.
        this.title_label.text = GameTranslation.getTranslationStr(800125) + "    Lv." + levels.ToString() + GameTranslation.getTranslationStr(800126) + "     " + s;
    }
    public void ChangeColor(bool IsOpen)
    {
        if (IsOpen == true)
        {
            Bg.mainTexture = UtilPic.setTextureByPicName(yellow);
            title_label.effectColor = GameColor.getColor(colorType.yellowButtonBai);
            title_label.color = GameColor.getColor(colorType.White);
        }
        else
        {
            Bg.mainTexture = UtilPic.setTextureByPicName(blue);
            title_label.color = GameColor.getColor(colorType.Aqua);
            title_label.effectColor = GameColor.getColor(colorType.BuleButton);
        }
    }
	public void Button_Click()
	{
		object[] param = new object[]{this.gameObject.name};
		// SendMessage calls OnRuneClick on every component of that ancestor that defines it. The
		// name travels as the single element of an object array.
		this.transform.parent.parent.parent.SendMessage ("OnRuneClick", param);
	}
}
