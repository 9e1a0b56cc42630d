/*
 * Reward tile whose backing rectangle changes size and position depending on whether a first
 * description line is given.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;

public class Square_5Con : MonoBehaviour {

    public Image itembg;

    public Text title;

    public Text des_1;

    public Text des_2;

    public Button button;

    public RectTransform backbg;

    public void SetValue(string titles, string des_2s, string imgbg = "", string des_1s = "")
    {
        title.text = titles;
        // With no first line the backing is 30 high centred at y -90; with one it is 60 high
        // centred at y -75, so with a centre pivot its bottom edge stays at -105 in both cases.
        if (des_1s == "")
        {
            backbg.anchoredPosition = new Vector2(0, -90);
            backbg.sizeDelta = new Vector2(180, 30);
        }
        else
        {
            backbg.anchoredPosition = new Vector2(0, -75);
            backbg.sizeDelta = new Vector2(180, 60);
        }
        des_1.text = des_1s;
        des_2.text = des_2s;
        if (imgbg != "")
        {
            itembg.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + imgbg);
        }
    }

}
