/*
 * Priced item card. SetValue stores quality, price and description and sets the sprites, then
 * refpic reapplies the quality animation and recolours the description through reflabelcolor,
 * which callers can also invoke alone with another number to recolour against it.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;

public class Square_4Con : MonoBehaviour {

    public Image itembg;

    public Text names;

    public Text des;

    public Image btn_image;
    
    public Button button;

    public Button objBtn;

    int qualityIds;

    int pricetnum;

    string desss = "";

    public void SetValue(int qualityId,  string namess, string dess, string btn_names, string imgbg = "", int pricetnums = 0)
    {
        names.text = namess;
        desss = dess;
        des.text = dess;
        qualityIds = qualityId;
        pricetnum = pricetnums;
        btn_image.sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + btn_names);
        // An empty imgbg leaves whatever item sprite the card already shows.
        if (imgbg != "")
        {
            itembg.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + imgbg);
        }
        refpic();
    }

    public void refpic()
    {
        itembg.transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityIds);
        reflabelcolor(pricetnum);
    }
    public void reflabelcolor(int num)
    {
        des.text = CQGameSet.ConLabelColor(2,num, desss);
    }
}
