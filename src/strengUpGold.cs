/*
 * Draws one cost row: type 1 gets the item icon and every other type gets the gold-coin icon. The
 * amount turns red when it exceeds the matching PadGameVariable balance and white otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class strengUpGold : MonoBehaviour
{

    public Image rewardicon;
    public Text numText;

    public void init(int type, int num)
    {
        if (type == 1) //书物
        {
            rewardicon.sprite = UtilPic.setUGUISprite("ui/settlement/daoju_1");
        }
        else
        {
            rewardicon.sprite = UtilPic.setUGUISprite("ui/settlement/GoldCoinMain");
        }


        // Types other than 1 and 2 get no color change, so the text keeps whatever color it
        // already had.
        if (type == 1)
        {
            if (num > PadGameVariable.shuliao)
            {
                numText.color = GameColor.getColor(colorType.Red);
            }
            else
            {
                numText.color = GameColor.getColor(colorType.White);
            }
        }
        else if (type == 2)
        {
            if (num > PadGameVariable.gold)
            {
                numText.color = GameColor.getColor(colorType.Red);
            }
            else
            {
                numText.color = GameColor.getColor(colorType.White);
            }
        }

        numText.text = num + "";
    }





}
