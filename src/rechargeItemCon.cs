/*
 * Recharge reward row that reads its own GameObject name as an index into the activity's
 * '|'-separated end conditions and builds its texts from the activity-word description.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class rechargeItemCon : MonoBehaviour
{
    public Image image;

    public Text Text_1;

    public Text Text_2;

    public Button button;

    cq_info_activity it_activity;
    cq_info_activity_word it_activity_word;

    public void SetValue_2(string imagers, cq_info_activity it, cq_info_activity_word it_word)
    {
        it_activity = it;
        it_activity_word = it_word;
        // Example: for name 1 and EndCondition a|x#y#50, the second entry splits into x, y, 50,
        // and Text_2 becomes Desc part 2, then 50, then Desc part 3.
        int index = int.Parse(gameObject.name);
        string[] strs = UtilTools.splitStrs(it_activity.EndCondition, '|', StringSplitOptions.RemoveEmptyEntries);
        string[] endStr = UtilTools.splitStrs(strs[index], '#', StringSplitOptions.RemoveEmptyEntries);
        string[] strs1 = UtilTools.splitStrs(it_word.Desc, '|', StringSplitOptions.RemoveEmptyEntries);
        Text_1.text = strs1[0];
        Text_2.text = strs1[1] + endStr[2] + strs1[2];
        // The button's own Text component, not a child's, receives the word row's Name.
        button.GetComponent<Text>().text = it_word.Name;
        image.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + imagers);
    }

}
