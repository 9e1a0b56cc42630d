/*
 * Builds and runs the reward list for the level-up activity. Start reads the uplevel row of
 * cq_info_activity, and InitData creates one longSquare_3 row per Content entry. Each row shows a
 * reward item resolved through GetCq_info_stditems and the level required by EndCondition. Every
 * enable queries the server for claim data, and ItemeEvent checks a claim locally before sending
 * acti.rewardActivity. Both replies update the shared strings infos and actiInfoStr, from which
 * RefNum computes remaining quantities into DaoJuNum and RefReceive sets which rows can be
 * claimed. Rows are named by their index, so handlers recover their slot from the GameObject name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using WW;
using LitJson;


public class uplevelShowCon :MonoBehaviour 
{
    public GameObject Content;

    /// <summary>
    /// Row objects in Content order; row i matches entry i of Content, Reward and EndCondition.
    /// Null until Start, which OnEnable checks before refreshing rows.
    /// </summary>
    List<GameObject> ViewportList ;


    activityState itactivityState = activityState.uplevel;
    cq_info_activity itcq_info_activity ;



    /// <summary>
    /// Static handle to whichever instance ran Awake last.
    /// </summary>
    public static uplevelShowCon Instance;
    void Awake()
    {
        // Expects the scroll content to be the first child of this object's first child.
        Content = transform.GetChild(0).GetChild(0).gameObject;
        Instance = this;
    }

    /// <summary>
    /// Hint texts built in InitData; still empty on the first enable, so OnEnable skips pushing
    /// them to chongzhifulicon then.
    /// </summary>
    string str_1 = "";
    string str_2 = "";

    void OnEnable()
    {
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2, 0);
        if (str_1 != "")
        {
            chongzhifulicon.Instance.SetTextValue(str_1, str_2);
        }

        if (ViewportList != null)
        {
         for (int i = 0; i < ViewportList.Count; i++)
         {
             ViewportList[i].GetComponent<longSquare_3Con>().refPic();
         }
         refData();
        }

       // Asks the server for current claim counts on every show; the reply is handled by
       // batchDelBreak_2.
       sendCommand_2();
    }    



    
    void Start()
    {
        ViewportList = new List<GameObject>();
        itcq_info_activity = WW.GameData.getInstance.getTableByID<cq_info_activity>(TABLE_NAME.cq_info_activity, (int)itactivityState);
        InitData();
    }
    void InitData()
    {

        string[] str_ads, str_wards;
        // Content and Reward are '|' lists read in parallel: row i reads Reward entry i, so Reward
        // needs at least as many entries as Content.
        str_ads = UtilTools.splitStrs(itcq_info_activity.Content, '|',  StringSplitOptions.RemoveEmptyEntries);
        str_wards = UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries); 

        for (int i = 0; i < str_ads.Length; i++)
        {
            GameObject itlongSquare_4 = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_3", Content);
            var str_activity_word = GameData.getInstance.getTableByID<cq_info_activity_word>(TABLE_NAME.cq_info_activity_word, int.Parse(str_ads[i]));
            itlongSquare_4.name = i.ToString();
            longSquare_3Con itlongSquare_3Con = itlongSquare_4.GetComponent<longSquare_3Con>();

            string[] str_ward;

            // A reward entry is '#'-separated: field 0 is a cq_info_activity_price id, and field 1
            // is the total quantity on offer, which RefNum reads.
            str_ward = UtilTools.splitStrs(str_wards[i], '#', StringSplitOptions.RemoveEmptyEntries);


            // The price row must resolve to an item, because GetCq_info_stditems returns null for
            // cost codes other than 2, 3 or 4.
            var itcq_info_stditems = GetCq_info_stditems(int.Parse(str_ward[0]));
            List<string> itpicList = new List<string>();
            itpicList.Add(itcq_info_stditems.Looks);

            List<string> itnameList = new List<string>();
            itnameList.Add(itcq_info_stditems.Name);
            List<int> itqualityList = new List<int>();
            itqualityList.Add(itcq_info_stditems.Quality);


            itlongSquare_3Con.SetValue(itqualityList, "bigButton_34", itpicList, itnameList,"", itactivityState);


            // btn_3 is declared inside the loop body, so each lambda captures its own button
            // rather than the last one.
            for (int u = 0;u< itlongSquare_3Con.objActList.Count; u++)
            {
                Button btn_3 = itlongSquare_3Con.objActList[u];
                btn_3.onClick.AddListener(() =>
                {
                    ItemImage_2Event(btn_3.gameObject);
                });
            }

            ViewportList.Add(itlongSquare_4);
        }

        //通用
        int getLevel = CQGameVariable._cqRoleBase.Level;
        str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:") +
                GameColor.getQualityColorsUGUIStringLable(colorType.White, "没事多刷刷图,就可以很快提升") +
                GameColor.getQualityColorsUGUIStringLable(colorType.Green, "等级");

        str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") +
                GameColor.getQualityColorsUGUIStringLable(colorType.White, "超值升级奖励，限量发送，先到先得!!!") +
                GameColor.getQualityColorsUGUIStringLable(colorType.White, "          当前等级:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, getLevel.ToString() + "级");
        chongzhifulicon.Instance.SetTextValue(str_1, str_2);


        // Replies that arrive before this point skip RefReceive because ismainBtn is still false;
        // once set, the buttons are refreshed here directly.
        ismainBtn = true;
        RefReceive();
        refData();
    }


    public void refData()
    {
        // Each EndCondition entry is '#'-separated, with field 2 the required level; an entry
        // whose third field is 30 produces the label text for level 30, coloured by ConLabelColor.
        string[] pre_conditions = UtilTools.splitStrs(itcq_info_activity.EndCondition, '|', StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < ViewportList.Count; i++)
        {
            int index = int.Parse(UtilTools.splitStrs(pre_conditions[i], '#', StringSplitOptions.RemoveEmptyEntries)[2]);
            string str = "等级满"+index+"级";
            ViewportList[i].GetComponent<longSquare_3Con>().refTiaojian(CQGameSet.ConLabelColor(11, index, str));
        }

    }

    /// <summary>
    /// Both strings are filled only from server replies; infos holds per-row claimed counts, and
    /// actiInfoStr holds the player's per-activity claim records.
    /// </summary>
    string infos = "";//活动使用情况
    string actiInfoStr = "";//活动记录数情况

    /// <summary>
    /// Remaining quantity per row, by row index; filled by RefNum, so it stays empty until a server
    /// reply has arrived.
    /// </summary>
    List<int> DaoJuNum = new List<int>();
    public void ItemeEventEvent(GameObject go)
    {
        ItemeEvent(go);
       
    }

    void RefNum()
    {      
        string[] str_wards, str_que;
        // Remaining quantity equals Reward field 1 minus infos field 1 at the same index; a total
        // of 50 with 12 claimed shows 38. infos needs one entry per row, in the same order.
        str_wards = UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries);
        str_que = UtilTools.splitStrs(infos, '|', StringSplitOptions.RemoveEmptyEntries);

        if (DaoJuNum.Count > 0)
        {
            // Cleared before refilling so that each index keeps matching its row.
            DaoJuNum.Clear();
        }


        for (int i = 0; i < ViewportList.Count; i++)
        {
            string[] str_ward, str_anss;
            str_ward = UtilTools.splitStrs(str_wards[i], '#', StringSplitOptions.RemoveEmptyEntries);
            var itnum = int.Parse(str_ward[1]);//礼包数量           

            str_anss = UtilTools.splitStrs(str_que[i], '#', StringSplitOptions.RemoveEmptyEntries);
            var syn = int.Parse(str_anss[1]);
            var condition = itnum - syn;
            DaoJuNum.Add(condition);
        longSquare_3Con itlongSquare_3Con = ViewportList[i].GetComponent<longSquare_3Con>();
       string str = "当前还剩下:" + condition + "个";
        itlongSquare_3Con.SetLavenum(str);       
      }
    }
    void RefReceive()
    {
        for (int i = 0; i < ViewportList.Count; i++)
        {
            longSquare_3Con itlongSquare_3Con = ViewportList[i].GetComponent<longSquare_3Con>();

            // isJoin decides per row whether the claim button is shown as available.
            if (isJoin(i))
            {
                //为可以领取  
                itlongSquare_3Con.isbtn(true );
            }
            else
            {
                itlongSquare_3Con.isbtn(false);
            }

        }

    }
    
    void ItemImage_2Event( GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        // The clicked button's name is its index within the row; the row, two levels up, is named
        // by its row index.
        var actiNumber = int.Parse((go).name);
        var actiParent = int.Parse((go.transform.parent.parent).name);
        string[] str_wards;
        // Only the row index is used: it selects the Reward entry whose item details are shown.
        str_wards = UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries)[actiParent], '#', StringSplitOptions.RemoveEmptyEntries);
        var itcq_info_stditems = GetCq_info_stditems(int.Parse(str_wards[0]));

        //这里的道具ID是 cq_info_stditems，不是cq_info_goods_coin 表
        string itytpe = ("类型:" + CQGameSet.setStdEnumStr(itcq_info_stditems.StdMode));
        string itprice = ("元宝:" + itcq_info_stditems.Price);
        chongzhifulicon.Instance.SetItshopdesObjValue(itcq_info_stditems.Quality, itcq_info_stditems.Id, itcq_info_stditems.Name, itytpe, itprice, itcq_info_stditems.Descr, itcq_info_stditems.Looks);

    }
    public void ItemeEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        // The order of checks is: not yet claimed, then player level at least EndCondition field
        // 2, then remaining quantity above zero; only then is the claim sent.
        var actiNumber = int.Parse((go).name);


        if (isJoin(actiNumber))
        {
            //公式还有数量之类的计算都要获得 
            int fujinum = DaoJuNum[actiNumber];

            string[] str_conditions_condition, str_wards;
            str_conditions_condition = UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.EndCondition, '|', StringSplitOptions.RemoveEmptyEntries)[actiNumber], '#', StringSplitOptions.RemoveEmptyEntries);
            var level = int.Parse(str_conditions_condition[2]);

            str_wards = UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries)[actiNumber], '#', StringSplitOptions.RemoveEmptyEntries);

            var itcq_info_stditems = GetCq_info_stditems(int.Parse(str_wards[0]));

            // Stored before sending so the reply handler can name the claimed item in its tip.
            proName = itcq_info_stditems.Name;
            proquai = itcq_info_stditems.Quality;

            if ( CQGameVariable._cqRoleBase.Level>=level)
            {
                if (fujinum > 0)
                {
                    sendCommand(actiNumber);
                }
                else
                {
                    UGUIUtilTips.showTips("当前奖励已经没有名额了！", true);
                }

            }
            else
            {
                UGUIUtilTips.showTips("您的等级不足!", true);
            }
        }
        else
        {
            UGUIUtilTips.showTips("您已经领取过了!", true);
        }       
    }

    bool isLocalJoin()
    {
        //领取约定 
        if (itcq_info_activity.IsJoin == 0)
        {
            return true;
        }
        return false;
    }
    bool isRoleJoin(int index = 0)
    {
        // actiInfoStr is a '|' list of '#' records. Field 0 is an activity id, and field index+1
        // is the row's flag, where 0 means unclaimed; row 2 reads field 3. With no record for this
        // activity the row is claimable, and an empty string returns false.
        if (actiInfoStr != "")
        {
            string[] str_activitys;

            str_activitys = UtilTools.splitStrs(actiInfoStr, '|', StringSplitOptions.RemoveEmptyEntries);
            for (int i=0;i< str_activitys.Length;i++)
            {
                if (int.Parse(UtilTools.splitStrs(str_activitys[i], '#', StringSplitOptions.RemoveEmptyEntries)[0]) == (int)itactivityState)
                {
                    if (int.Parse(UtilTools.splitStrs(str_activitys[i], '#', StringSplitOptions.RemoveEmptyEntries)[index + 1]) == 0)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
            }
            return true;
        }
         return false;
       
    }
    bool ismainBtn ;

    int proquai=0;
    string proName = "";
    /// <summary>
    /// True when the table allows claiming freely, when no record has been received yet, or when
    /// this row's flag is 0.
    /// </summary>
    public bool isJoin(int index = 0)
    {
        if (isLocalJoin())
        {
            return true;
        }
        if ((actiInfoStr == ""))
        {
            return true;
        }

        if (isRoleJoin(index))
        {
            return true;
        }
        return false;
       
    }
    public void sendCommand(int index )
    {
        WW.JsonCommand itClient = new WW.JsonCommand("acti.rewardActivity");//准备通讯
        // The server identifies the activity by the numeric value of itactivityState, and the row
        // by its index.
        itClient.appendParam("actiId", (int)itactivityState);//为事件id
        itClient.appendParam("index", index);
        GameAuxiliary.sendDataWait(itClient, batchDelBreak);//发送通讯

    }


    /// <summary>
    /// Handles the claim reply: it updates counts and claim records when those nodes are present,
    /// then shows a tip for the item stored in ItemeEvent on any successful reply.
    /// </summary>
    public bool batchDelBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData itData = ((JsonReceiveData)data).Data;//解析为json数据

            if (UtilJson.hasNode(itData, "cqActiSystem"))
            {
                JsonData reward_num_record;
                reward_num_record = UtilJson.getData(itData, "cqActiSystem");
                //更新奖品领取数量
                {
                    infos = UtilJson.getStr(reward_num_record, "infos");

                    RefNum();
                }
            }

            if (UtilJson.hasNode(itData, "cqRoleActi"))
            {
                JsonData reward_num_record;
                reward_num_record = UtilJson.getData(itData, "cqRoleActi");
                {
                    actiInfoStr = UtilJson.getStr(reward_num_record, "actiInfoStr");

                    if (ismainBtn)
                    {
                        RefReceive();
                    }
                }
            }
            GameAuxiliary.LogDuihuanTips(proName, proquai, "");
        }
        return data.isSuccess();
    }


    public void sendCommand_2()
    {
        WW.JsonCommand itClient = new WW.JsonCommand("acti.viewActivityNum");//准备通讯
        itClient.appendParam("actiId", (int)itactivityState);//为事件id
        GameAuxiliary.sendDataWait(itClient, batchDelBreak_2);//发送通讯
    }


    /// <summary>
    /// Applies the same count and record updates as batchDelBreak, but shows no claim tip.
    /// </summary>
    public bool batchDelBreak_2(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData itData = ((JsonReceiveData)data).Data;//解析为json数据

            if (UtilJson.hasNode(itData, "cqActiSystem"))
            {
                JsonData reward_num_record;

                reward_num_record = UtilJson.getData(itData, "cqActiSystem");
                //更新奖品领取数量
                {
                    infos = UtilJson.getStr(reward_num_record, "infos");
                    RefNum();
                }
            }
            if (UtilJson.hasNode(itData, "cqRoleActi"))
            {
                JsonData reward_num_record;
                reward_num_record = UtilJson.getData(itData, "cqRoleActi");
                {
                    actiInfoStr = UtilJson.getStr(reward_num_record, "actiInfoStr");

                    if (ismainBtn)
                    {
                        RefReceive();
                    }
                }
            }
        }
        return data.isSuccess();
    }

    void closeButtonOnClick()
    {
        if (gameObject != null)
        {
            BriraTroHelper.instance.PlaySound(1);
            gameObject.SetActive(false);
        }
    }




    /// <summary>
    /// 根据道具id获取item
    /// </summary>
    /// <param name="priceid"></param>
    /// <returns></returns>
    public WW.cq_info_stditems GetCq_info_stditems(int priceid)
    {

        WW.cq_info_activity_price itcq_info_activity_price;
        itcq_info_activity_price = WW.GameData.getInstance.getTableByID<WW.cq_info_activity_price>(WW.TABLE_NAME.cq_info_activity_price, priceid);

        string getstr;
        // GetActivity_pricValue picks the column to read: 2 means Items, 3 Equips and 4
        // JobsEquips; 0 or any other value logs an error and returns null.
        var CostID = CQGameVariable.GetActivity_pricValue(itcq_info_activity_price);
        if (CostID == 0)
        {
            WW.Log.error("策划数值！！！");
            return null;
        }
        else if (CostID == 2)
        {//物品
            getstr = itcq_info_activity_price.Items;
        }
        else if (CostID == 3)
        {//装备
            getstr = itcq_info_activity_price.Equips;
        }
        else if (CostID == 4)
        {//职业相关发装备
            getstr = itcq_info_activity_price.JobsEquips;
        }
        else
        {
            WW.Log.error("策划数值！！！");
            return null;
        }

        string stringid;
        if (CostID == 4)
        {
            int jobid;
            jobid = CQGameVariable._cqRoleBase.job;
            // For job-specific rows, JobsEquips is split by '|' and entry job-1 is taken, so job 1
            // reads the first entry; the job number must not exceed the entry count.
            getstr = UtilTools.splitStrs(itcq_info_activity_price.JobsEquips, '|', StringSplitOptions.RemoveEmptyEntries)[jobid - 1];
        }
        // Field 0 of the chosen '#' entry is the cq_info_stditems id that is returned.
        stringid = UtilTools.splitStrs(getstr, '#', StringSplitOptions.RemoveEmptyEntries)[0];
        var itcq_info_stditems = WW.GameData.getInstance.getTableByID<WW.cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, int.Parse(stringid));
        return itcq_info_stditems;
    }





}
