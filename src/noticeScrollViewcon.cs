/*
 * Shows one notice in a scroll view. InitData picks the notice by its 1-based type, sets the text
 * alignment and turns every '|' into a line break. Each OnEnable resets the scroll to the top.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
public class noticeScrollViewcon : MonoBehaviour
{
    GameObject Content;
    List<GameObject> ViewportList;
    void Awake()
    {
        Content = transform.GetChild(0).GetChild(0).gameObject;
    }

    void OnEnable()
    {
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

  


    }

    public int type;
    public Text des;

    public void InitData(int types)
    {
        type = types;
        noticeData it = CQGameVariable.noticeDataList[type - 1];
        // A nonzero Ispos decides the alignment: 2 gives lower-left and any other nonzero value
        // gives centred. An Ispos of 0 falls back on the type, where type 1 is lower-left and all
        // others are centred.
        if (it.Ispos != 0)
        {
            if (it.Ispos == 2)
                des.alignment = TextAnchor.LowerLeft;
            else
                des.alignment = TextAnchor.MiddleCenter;
        }
        else
        {

            if (type == 1)
                des.alignment = TextAnchor.LowerLeft;
            else
                des.alignment = TextAnchor.MiddleCenter;
        }
        


        des.text = it.Desc;
        des.text = des.text.Replace("|", "\n");

    }
}
