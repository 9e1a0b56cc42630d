/*
 * Map entry card. SetValue loads the title and map sprites by name, fills the texts, stores the
 * '|'-separated item ID list and has refData draw each listed item's icon and quality animation
 * from the stditems table. SetActiveValue redraws the items from the list kept by the last
 * SetValue and sets the level and currency labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;

public class Square_2Con : MonoBehaviour {
    public Image titleimg;
    public Text bosstitle;
    public GameObject[] proimglist;
    public Text levellabel;
    public Text yuanbaolabel;
    public Button btns;
    public Image mapPicImage;

    public Text des;

    public void SetValue(string titleNames,string bosstitles,string prolists, string mapPicImages,string dess = "")
    {
        titleimg.sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/mapName/" + titleNames);
        titleimg.SetNativeSize();
        btns.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        bosstitle.text = bosstitles;
        prolistss = prolists;
        // Split here only to count the IDs and decide how many of the three item slots to hide;
        // refData splits the stored string again itself.
        string[] titleNames1 = UtilTools.splitStrs(prolists, '|', StringSplitOptions.RemoveEmptyEntries);
        refData();
        // Slots are hidden from the end: with two IDs value is 1 and only slot 2 is hidden; with
        // no IDs slots 2, 1 and 0 are hidden; three or more IDs hide nothing.
        int value = 3 - titleNames1.Length;
        if (value > 0)
        {
            for (int i = 2; i > 2 - value; i--)
            {
                proimglist[i].gameObject.SetActive(false);
            }
        }
        des.text = dess;
        // Turns literal backslash-n sequences in data text into real line breaks.
        des.text = des.text.Replace("\\n", "\n");
        mapPicImage.sprite = WW.UtilPic.setUGUISprite("Texture/ui/bg/" + mapPicImages);
    }

    private void refData()
    {
        string[] tempStrs = UtilTools.splitStrs(prolistss, '|', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < tempStrs.Length; i++)
        {
            // Slot i follows ID i; int.Parse throws on a non-numeric ID, and a missing table row
            // leaves that slot's current sprite as it was.
            cq_info_stditems pro = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, int.Parse(tempStrs[i]));
            if (pro != null)
            {
                proimglist[i].transform.GetChild(0).GetComponent<Image>().sprite =  WW.UtilPic.setUGUISprite("Texture/prop/" + pro.Looks);
                proimglist[i].transform.GetChild(0).GetChild(0).GetComponent<SpriteAnimator>().Init(pro.Quality);
            }
        }




    }
    public void SetActiveValue(string levellabels, string yuanbaolabels)
    {
        refData();
        levellabel.text = levellabels;
        yuanbaolabel.text = yuanbaolabels;
    }
    /// <summary>
    /// Raw '|'-separated item ID string from the last SetValue, read by refData.
    /// </summary>
    string prolistss = "";
}
