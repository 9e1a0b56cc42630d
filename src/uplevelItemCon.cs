/*
 * Level reward row that splits des on '|' into at least three parts: part 1 fills Text_1, part 2
 * follows the bracketed equipment name, and part 3 precedes the value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class uplevelItemCon : MonoBehaviour
{
    public Image image;

    public Text Text_1;

    public Text Text_2;

    public Text Text_3;

    public Button button;

    public void SetValue(string images, int value,string equipString, string des, string buttons)
    {
        string[] strs = UtilTools.splitStrs(des, '|', StringSplitOptions.RemoveEmptyEntries);
        image.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + images);
        Text_1.text = strs[0];
        Text_2.text = "["+equipString + "]" + strs[1] ;
        Text_3.text = strs[2]+value.ToString();
        // The button's own Text component receives the label.
        button.GetComponent<Text>().text = buttons;
    }

}
