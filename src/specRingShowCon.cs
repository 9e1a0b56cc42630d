/*
 * Lists special rings from the cq_info_specialring table and requests an exchange of a ring for
 * book pages. The page count is held in the prop that UtilJsonData.getPropEx(42) returns. Start
 * builds a Square_3 entry for each row whose Type is not 1, and each entry is named by row ID.
 * Each OnEnable rebuilds the tip header with the current page count and refreshes the entry
 * images. A successful item.exchangeRing reply logs the ring and runs the same refresh. ItemeEvent
 * stores the clicked ring's item row in a field so the reply callback can name it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class specRingShowCon : MonoBehaviour
{
    private GameObject Content;
    private List<GameObject> ViewportList;

    cq_info_specialring itcq_info_specialring;
    cq_info_stditems itcq_info_stditems;

    private void Awake()
    {
        // Content is reached by taking the first child twice, and entries are parented under it.
        Content = this.transform.GetChild(0).GetChild(0).gameObject;
    }

    void OnEnable()
    {
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        RefData();
    }

    // Use this for initialization
    void Start()
    {
        ViewportList = new List<GameObject>();
        InitData();
    }
    void InitData()
    {
        int count = GameData.getInstance.getTableAllData<cq_info_specialring>(TABLE_NAME.cq_info_specialring).Count;
        for (int i = 1; i <= count; i++)
        {
            cq_info_specialring data = GameData.getInstance.getTableByID<cq_info_specialring>(TABLE_NAME.cq_info_specialring, i);

            // Rows of Type 1 are left out, but kept entries are still named by row ID, so handlers
            // look up the right row.
            if(data.Type !=1 )
            {
                GameObject go = GameAuxiliary.getPrefab("Global/ui/activity/Square_3", Content);
                go.name = i.ToString();
              
                Square_3Con itScript = go.GetComponent<Square_3Con>();

                cq_info_stditems equipdata = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, data.ItemId);

                // When the item row is missing, the entry still gets its click handlers but is
                // left without content.
                if (equipdata != null)
                {
                    // The cost text is fixed and matches the 10-page check in ItemeEvent.
                    itScript.SetValue(equipdata.Quality, data.ItemWord,
                        "需要:书页x10", "bigButton_2", equipdata.Looks
                        );
                }


                itScript.button.onClick.AddListener(delegate ()
                {
                    ItemeEvent(go.gameObject);
                });

                itScript.itembgBtn.onClick.AddListener(delegate ()
                {
                    ItemImageEvent(go.gameObject);
                });

                ViewportList.Add(go);
            }
        }

    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public void RefData()
    {
        int personpp = 0;
        //书页数量
        str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "书页") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "在各种Boss上爆出!!!");
        // A null prop means no pages are held, so the count is shown as 0.
        if (UtilJsonData.getPropEx(42) != null)
        {
            personpp = UtilJsonData.getPropEx(42).Num;
        }

        str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "每种戒指都有特殊功能,且换且珍惜!!!")
            + GameColor.getQualityColorsUGUIStringLable(colorType.White, "        书页当前:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, personpp.ToString() + "页");


        duihuancon.Instance.SetTextListValue(str_1, str_2);

        // On the first OnEnable this list is still null because Start has not run yet.
        if (ViewportList != null)
        {
            for (int i = 0; i < ViewportList.Count; i++)
            {
                ViewportList[i].GetComponent<Square_3Con>().refPic();
            }
        }
    }

    string str_1 = "";
    string str_2 = "";

    public void ItemeEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        int index = int.Parse(go.name);

        itcq_info_specialring = GameData.getInstance.getTableByID<cq_info_specialring>(TABLE_NAME.cq_info_specialring, index);
        itcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_specialring.ItemId);

        if (itcq_info_specialring != null)
        {
            if (UtilJsonData.getPropEx(42) != null)
            {
                int num = UtilJsonData.getPropEx(42).Num;

                Log.error($"num:{num}");

                // Ten or more pages sends the exchange. For example, 9 pages shows the shortage
                // tip, while 10 or 25 pages sends the request.
                if (num >= 10)
                {
                    sendCommand(itcq_info_specialring.Id);
                }
                else
                {
                    UGUIUtilTips.showTips("你没有10个书页");
                }
            }
            else
            {
                // Having no prop record is handled the same as having fewer than 10 pages.
                UGUIUtilTips.showTips("你没有10个书页");
            }
        }
    }

    public void ItemImageEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        int index = int.Parse(go.name);

        // Shows the ring's item row in duihuancon's detail panel, with its type, price,
        // description and look.
        cq_info_specialring data = GameData.getInstance.getTableByID<cq_info_specialring>(TABLE_NAME.cq_info_specialring, index);
        cq_info_stditems cq_info_stditem = GameData.getInstance.getTableByID<cq_info_stditems>
            (TABLE_NAME.cq_info_stditems, data.ItemId);

        string shopDesc2 = "类型:" + CQGameSet.setStdEnumStr(cq_info_stditem.StdMode);
        string shopDesc = "元宝:" + cq_info_stditem.Price;
        string name = cq_info_stditem.Name;
        duihuancon.Instance.SetItshopdesObjValue(cq_info_stditem.Quality, cq_info_stditem.Id, name, shopDesc2
            , shopDesc, cq_info_stditem.Descr, cq_info_stditem.Looks);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void closeButtonOnClick()
    {
        if (this.gameObject != null)
        {
            BriraTroHelper.instance.PlaySound(1);
            this.gameObject.SetActive(false);
        }
    }

    public void sendCommand(int id)
    {
        WW.JsonCommand cmd = new WW.JsonCommand("item.exchangeRing");

        cmd.appendParam("exchangeId", id);

        // The reply goes to batchDelBreak, which returns whether the exchange succeeded.
        GameAuxiliary.sendDataWait(cmd, batchDelBreak);
    }
    public bool batchDelBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // The log names the ring from the item row that ItemeEvent stored before sending, with
            // an empty suffix.
            GameAuxiliary.LogDuihuanTips(itcq_info_stditems.Name, itcq_info_stditems.Quality, "");

            // Refreshing rebuilds the header so the new page count is shown, and redraws the entry
            // images.
            RefData();
        }

        return data.isSuccess();
    }
}
