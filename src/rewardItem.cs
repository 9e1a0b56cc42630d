/*
 * Fills one reward entry's label, count and icon for a reward type and amount; only types 1, 2 and
 * 5 set the name and icon, so any other type keeps whatever the prefab already shows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using QUAVIRA;

public class rewardItem : MonoBehaviour
{
    public Image rewardicon;
    public Text nameText;
    public Text numText;

    public void init(int type, int num)
    {
        if (type == 2)
        {
            nameText.text = WW.GameMoreLanguage.getTranslationStrId(41)+" x" + num;

        }
        else if (type == 1)
        {
            nameText.text = "塑料 x" + num;
        }
        else if (type == 5)
        {

            // Unlike type 2, no space precedes the x here, so type 5 with num 3 reads as the
            // translated name followed directly by "x3".
            nameText.text = WW.GameMoreLanguage.getTranslationStrId(46) +"x"+ num;
        }

        if (numText != null)
        {
            numText.text = num + "";
        }
        
        if (rewardicon != null)
        {
            if (type == 2)
            {
                rewardicon.sprite = UtilPic.setUGUISprite("UI/settlement/daoju_2");
            }
            else if (type == 1)
            {
                rewardicon.sprite = UtilPic.setUGUISprite("UI/settlement/daoju_1");
            }
            else if (type == 5)
            {
                rewardicon.sprite = UtilPic.setUGUISprite("UI/chapterUI/Iron_1");
            }
        }
    }
}
