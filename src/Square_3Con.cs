/*
 * Item card whose SetValue stores quality, name and description, sets the button sprite and, when
 * an image name is given, the item sprite, then calls refPic. refPic can be called again later to
 * reapply the quality animation, the quality-coloured name and the coloured description from those
 * stored values.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;

public class Square_3Con : MonoBehaviour {

    public Image itembg;

    public Text names;

    public Text des;

    public Image btn_name;

    public Button button;

    public Button itembgBtn;

    int qualityIds;

    string desss = "";

    string namesss = "";

    public void SetValue(int qualityId,string namess, string dess, string btn_names, string imgbg = "")
    {
        
        namesss =  namess;
        names.text = namess;
        desss = dess;
        des.text = dess;
        qualityIds = qualityId;
        btn_name.sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + btn_names);
        if (imgbg != "")
        {
            itembg.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + imgbg);
            // Quality 0 skips the animation here, but refPic below still calls Init with the
            // stored quality.
            if (qualityId != 0)
            {
                itembg.transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityId);
            }
            
        }
        // Overwrites the plain texts set above with their coloured versions.
        refPic();

    }

    public void refPic()
    {
        itembg.transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityIds);
        names.text = WW.GameColor.getQualityColorsUGUIStringLable((colorType)qualityIds, namesss);
        des.text = CQGameSet.ConLabelColor(12, 10, desss);
    }

}
