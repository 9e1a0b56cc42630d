/*
 * Row that shows a name, a sprite button and up to three item slots, showing exactly as many slots
 * as descriptions are given.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;

public class longSquare_5Con : MonoBehaviour {

    public GameObject[] objList_1;

    public Text[] desList;

    public Image[] imgList;

    public Button button;

    public Image button_name;

    public Text des_1;

    /// <summary>
    /// imgStrings needs at least as many entries as des_1Lists; slot i gets description i and image
    /// i.
    /// </summary>
    public void SetValue(string name,List<string> des_1Lists, List<string> imgStrings, string button_names)
    {
        button_name.sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + button_names);
        des_1.text = name;
        SetBool(des_1Lists.Count);
        for (int i = 0; i < des_1Lists.Count; i++)
        {
            desList[i].text = des_1Lists[i];
            imgList[i].sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + imgStrings[i]);
        }
    }

    private void SetBool(int num)
    {
        // Fixed at three slots: num 2 shows slots 0 and 1 and hides slot 2; num 0 hides all three.
        for (int i = 0; i < 3; i++)
        {
            if (i< num)
            {
                objList_1[i].gameObject.SetActive(true);
            }
            else
            {
                objList_1[i].gameObject.SetActive(false);
            }
        }
    }

}
