/*
 * Lists skill upgrades to level 4 from the cq_info_magic_levelfour table, shows a tip header
 * through duihuancon, and requests an upgrade when the player qualifies. Start builds one
 * longSquare_4 entry per row, named by row ID. Each entry shows the row's required item and the
 * diamond cost taken from Cost[1]. The upgrade button checks the job group, the diamond balance,
 * the player level and the current skill level in that order. It sends item.fourSkill only when
 * all four checks pass. The itcq_info_magic_levelfour and itcq_info_stditem fields carry the
 * clicked row from ItemeEvent to the reply callback, which logs the result and rebuilds the tip
 * text.
 */
using GameNet;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
using WW.Protocol;

public class sijikillCon : MonoBehaviour
{
    /// <summary>
    /// Any value assigned from outside is replaced in Awake by the grandchild found there.
    /// </summary>
    public GameObject Content;
    private List<GameObject> ViewportList;

    cq_info_magic_levelfour itcq_info_magic_levelfour;
    cq_info_stditems itcq_info_stditem;

    private void Awake()
    {
        Content = this.transform.GetChild(0).GetChild(0).gameObject;
    }

    void OnEnable()
    {
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-5, 0);

        // str_1 is empty until RefData has run once. The first show builds the tip text, and later
        // shows reuse the stored lines, which hold the balance and level from when they were
        // built.
        if (str_1 != "")
        {
            duihuancon.Instance.SetTextListValue(str_1, str_2);
        }
        else
        {
            RefData();
        }

        // ViewportList is null on the first enable because Start has not run yet.
        if (ViewportList != null)
        {
            for (int i = 0; i < ViewportList.Count; i++)
            {
                ViewportList[i].GetComponent<longSquare_4Con>().refPic();
            }
        }

    }

    // Use this for initialization
    void Start()
    {
        ViewportList = new List<GameObject>();
        InitData();
    }
    void InitData()
    {
        // Every row is built, with no Type filter. IDs are looked up from 1 to count, so the rows
        // must be numbered without gaps.
        int count = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_magic_levelfour).Count;
        for (int i = 1; i <= count; i++)
        {
            GameObject go = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_4", Content);
            go.name = i.ToString();

            cq_info_magic_levelfour data = GameData.getInstance.getTableByID<cq_info_magic_levelfour>(TABLE_NAME.cq_info_magic_levelfour, i);

            List<string> listdesc = new List<string>();
            List<string> listName = new List<string>();
            List<int> listQuality = new List<int>();
            cq_info_stditems equipdata = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, data.PropId);
            // Coin row 2 is looked up for every entry and supplies the second icon and quality.
            cq_info_goods_coin coindata = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, 2);

            // name carries StrLevel and name2 carries NeedLevel. For example, Name "X" with
            // StrLevel 4 and NeedLevel 3 gives "XLv.4" and "XLv.3".
            string name = data.Name + "Lv." + data.StrLevel;
            string name2 = data.Name + "Lv." + data.NeedLevel;

            // Cost must have at least two elements. ItemeEvent also compares Cost[1] with the
            // diamond balance.
            string desc = "元宝x" + data.Cost[1].ToString();
            string desc2 = equipdata.Looks;
            string desc3 = coindata.Pic;

            // The three lists are parallel. Index 0 describes the required item and index 1 the
            // coin, so names, icons and qualities must be added in the same order.
            listdesc.Add(desc2);
            listdesc.Add(desc3);

            listName.Add(name2);
            listName.Add(desc);

            listQuality.Add(equipdata.Quality);
            listQuality.Add(coindata.Quality);

            longSquare_4Con itScript = go.GetComponent<longSquare_4Con>();

            itScript.SetValue
                (equipdata.Quality, listQuality,
                name, desc2
                , listName, listdesc
                , "bigButton_2");


            itScript.button.onClick.AddListener(delegate ()
            {
                ItemeEvent(go.gameObject);
            });

            itScript.itembgBtn.onClick.AddListener(delegate ()
            {
                ItemImageEvent(go.gameObject);
            });

            // Each delegate captures its own btn local, so a click reports the button it belongs
            // to. Those buttons' object names must parse as integers, because ItemImage_2Event
            // reads them as 1 or 2.
            for (int j = 0; j < itScript.objActList.Count; j++)
            {
                Button btn = itScript.objActList[j];

                btn.onClick.AddListener(delegate ()
                {
                    ItemImage_2Event(go.gameObject, btn.gameObject);
                });
            }


            ViewportList.Add(go);
        }

    }

    //设置tips
    public void RefData()
    {
        // Rebuilds both tip lines with the current diamond balance and role level, stores them in
        // str_1 and str_2, and pushes them to duihuancon.
        int personpp = CQGameVariable.CqCurrencyData[cqCurrency.diamond];
        int person = CQGameVariable._cqRoleBase.Level;

        str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "技能只可以升级到四级");
        str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "升级的技能伤害1.15倍、4级召唤神兽继承主人100%道术攻击")
             + GameColor.getQualityColorsUGUIStringLable(colorType.White, "          当前元宝:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, personpp.ToString())
            + GameColor.getQualityColorsUGUIStringLable(colorType.White, "          当前等级:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, person.ToString());


        duihuancon.Instance.SetTextListValue(str_1, str_2);
    }

    /// <summary>
    /// The stored tip lines. An empty str_1 tells OnEnable that RefData has not run yet.
    /// </summary>
    string str_1 = "";
    string str_2 = "";

    private void ItemImage_2Event(GameObject go_1, GameObject go_2)
    {
        BriraTroHelper.instance.PlaySound(1);
        int index = int.Parse(go_1.name);
        int index_2 = int.Parse(go_2.name);

        // A button named 2 shows the coin's details and a button named 1 shows the row's required
        // item. Any other name does nothing.
        if (index_2 == 2)
        {
            cq_info_goods_coin coindata2 = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, 2);

            string desc = "品质:" + CQGameSet.setEquipQuality(coindata2.Quality);
            string desc2 = "使用等级:" + coindata2.Level;

            duihuancon.Instance.SetItshopdesObjValue(coindata2.Quality, coindata2.Id,
                coindata2.Name, desc, desc2, coindata2.Desc, coindata2.Pic);
        }
        else if (index_2 == 1)
        {
            cq_info_magic_levelfour data = GameData.getInstance.getTableByID<cq_info_magic_levelfour>(TABLE_NAME.cq_info_magic_levelfour, index);
            cq_info_stditems cq_info_stditem = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, data.PropId);

            string shopDesc2 = "类型:" + CQGameSet.setStdEnumStr(cq_info_stditem.StdMode);
            string shopDesc = "元宝:" + cq_info_stditem.Price;
            string name = cq_info_stditem.Name;
            duihuancon.Instance.SetItshopdesObjValue(cq_info_stditem.Quality, cq_info_stditem.Id, name, shopDesc2
            , shopDesc, cq_info_stditem.Descr, cq_info_stditem.Looks);
        }
    }

    private void ItemImageEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        int index = int.Parse(go.name);

        cq_info_magic_levelfour data = GameData.getInstance.getTableByID<cq_info_magic_levelfour>(TABLE_NAME.cq_info_magic_levelfour, index);
        cq_info_stditems cq_info_stditem = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, data.PropId);

        string shopDesc2 = "类型:" + CQGameSet.setStdEnumStr(cq_info_stditem.StdMode);
        string shopDesc = "元宝:" + cq_info_stditem.Price;
        string name = cq_info_stditem.Name;
        duihuancon.Instance.SetItshopdesObjValue(cq_info_stditem.Quality, cq_info_stditem.Id, name, shopDesc2
            , shopDesc, cq_info_stditem.Descr, cq_info_stditem.Looks);
    }

    /// <summary>
    /// Groups role jobs for comparison with the row's Job. Jobs 1 and 2 give 1, jobs 3 and 4 give
    /// 2, and every other value, including 0, gives 3.
    /// </summary>
    public int getJob()
    {
        int job = CQGameVariable._cqRoleBase.job;
        if (job == 1 || job == 2)
        {
            return 1;
        }
        else if (job == 3 || job == 4)
        {
            return 2;
        }
        return 3;
    }

    public void ItemeEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        int index = int.Parse(go.name);

        itcq_info_magic_levelfour = GameData.getInstance.getTableByID<cq_info_magic_levelfour>(TABLE_NAME.cq_info_magic_levelfour, index);
        itcq_info_stditem = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_magic_levelfour.PropId);



        // The upgrade cost is Cost[1], the same figure shown on the entry.
        int personpp2 = itcq_info_magic_levelfour.Cost[1];

        int personpp = CQGameVariable.CqCurrencyData[cqCurrency.diamond];

        int job = getJob();

        if(job== itcq_info_magic_levelfour.Job)
        {
            if (personpp >= personpp2)
            {
                if (CQGameVariable._cqRoleBase.Level >= itcq_info_magic_levelfour.PlayerLevel)
                {
                    // The last two digits of the skill ID from GetSkillIdZuiZhong are compared
                    // with 4. For example, 10303 gives 3 and the request is sent, while 10304
                    // gives 4 and the already-learned tip is shown.
                    if (BriraTroHelper.GetSkillIdZuiZhong(itcq_info_magic_levelfour.MagicId) % 100 < 4)
                    {
                        fourSkill(itcq_info_magic_levelfour.Id);
                    }
                    else
                    {
                        UGUIUtilTips.showTips("您已经学会了此技能");
                    }
                }
                else
                {
                    UGUIUtilTips.showTips("需要等级为" + itcq_info_magic_levelfour.PlayerLevel + "级以上");
                }
            }
            else
            {
                // Shows the shortfall. For example, a cost of 500 with 320 diamonds reports 180
                // missing.
                int index2 = personpp2 - personpp;

                UGUIUtilTips.showTips("缺少" + index2 + "元宝");
            }
        }
        else
        {
            UGUIUtilTips.showTips("当前英雄没有此技能");
        }
    }

   

    private void closeButtonOnClick()
    {
        BriraTroHelper.instance.PlaySound(1);
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void fourSkill(int skillId)
    {
        JsonCommand cmd = new JsonCommand("item.fourSkill");
        cmd.appendParam("id", skillId);
        // The server reply is handled by fourSkill_BlackCall.
        GameAuxiliary.sendDataWait(cmd, fourSkill_BlackCall);
    }
    private bool fourSkill_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            var mJsonObj = ((JsonReceiveData)data).Data;

            // The item name and quality come from the row that ItemeEvent stored before sending.
            GameAuxiliary.LogDuihuanTips(itcq_info_stditem.Name, itcq_info_stditem.Quality
                , "升级为4级");

            // Rebuilding the tip refreshes the diamond balance shown in the header after the cost
            // is paid.
            RefData();
        }

        return data.isSuccess();
    }
}
