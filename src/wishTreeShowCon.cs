/*
 * Builds the wish-tree exchange list. Start loads the xuyuan activity row, and InitData creates
 * one longSquare_4 row per Content entry. Each row shows a coin reward from cq_info_goods_coin and
 * the cost item with cq_info_stditems id 82. Row buttons read the row index from the row's name to
 * show details or attempt an exchange. ItemeEvent compares the player's held count of an item with
 * the required count before sending acti.rewardActivity. The reply announces the coins gained and
 * calls RefData, which also runs on each enable and pushes the hint texts to duihuancon.Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using WW;
using LitJson;

public class wishTreeShowCon : MonoBehaviour
{
    public GameObject Content;

    //通用 
    List<GameObject> ViewportList;

    cq_info_activity itcq_info_activity;
    activityState itactivityState;
    /// <summary>
    /// rewards is kept after InitData because the click handlers index it by row.
    /// </summary>
    string[] titlestr, contentstr, rewards;

    bool istrue;
    int proquai;

    void Awake()
    {
        Content = transform.GetChild(0).GetChild(0).gameObject;
    }


    string str_1 = "";
    string str_2 = "";
        

    void OnEnable()
    {
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-5, 0);
        // Runs on every show, so the held count in the hint reflects the current inventory.
        RefData();
        if (ViewportList != null)
        {
            for (int i = 0; i < ViewportList.Count; i++)
            {
                ViewportList[i].GetComponent<longSquare_4Con>().refPic();
            }
        }
    }


    void Start()
    {
        ViewportList = new List<GameObject>();
        itactivityState = WW.activityState.xuyuan;
        itcq_info_activity = WW.GameData.getInstance.getTableByID<cq_info_activity>(TABLE_NAME.cq_info_activity, (int)itactivityState);
       
        InitData();
    }
    void InitData()
    {

        titlestr = UtilTools.splitStrs(itcq_info_activity.Title, '|', StringSplitOptions.RemoveEmptyEntries);
        contentstr = UtilTools.splitStrs(itcq_info_activity.Content, '|', StringSplitOptions.RemoveEmptyEntries);
         // Reward is read in parallel with Content, so it needs at least as many entries.
         rewards = UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0, length = contentstr.Length; i < length; i++)
        {
            GameObject itlongSquare_4 = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_4", Content);
            var str_activity_word = GameData.getInstance.getTableByID<cq_info_activity_word>(TABLE_NAME.cq_info_activity_word, int.Parse(contentstr[i]));
            itlongSquare_4.name = i.ToString();
            longSquare_4Con itlongSquare_4Con = itlongSquare_4.GetComponent<longSquare_4Con>();
            //获取数据部分

            var itPriceDate =GameData.getInstance.getTableByID<cq_info_activity_price>(TABLE_NAME.cq_info_activity_price, int.Parse(UtilTools.splitStrs(rewards[i], '#', StringSplitOptions.RemoveEmptyEntries)[0]));
            var itIDDate= GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, int.Parse(UtilTools.splitStrs(itPriceDate.Coins, '#', StringSplitOptions.RemoveEmptyEntries)[0]));
            // The cost item is fixed at cq_info_stditems id 82, the same id that RefData counts.
            var itItmesDate = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, 82);

            string itcq_daoju_name = str_activity_word.Name;
            string itgoldpic = itIDDate.Pic;
            int itgoldquality = itIDDate.Quality;
            // The cost label is a fixed literal, not read from the tables.
            string itcq_goldnum_pic = "黑珍珠x10";
            string itcq_daoju_Level = itItmesDate.Looks;
            int itcq_daoju_pein = itItmesDate.Quality;
            List<string> itda_toolList = new List<string>();
            List<string> itda_goldList = new List<string>();
            List<int> itquality = new List<int>();
            itda_toolList.Add(itcq_daoju_Level);
            itda_goldList.Add(itcq_goldnum_pic);
            itquality.Add(itcq_daoju_pein);
            itlongSquare_4Con.SetValue( itgoldquality, itquality, itcq_daoju_name, itgoldpic, itda_goldList, itda_toolList, "bigButton_2");//itda_toolList 道具lv3，元宝 itda_goldList

            // itlongSquare_4 is declared inside the loop body, so each handler captures its own
            // row.
            itlongSquare_4Con.button.onClick.AddListener(() =>
            {
                ItemeEvent(itlongSquare_4.gameObject);
            });

            itlongSquare_4Con.itembgBtn.onClick.AddListener(() =>
            {
                ItemImageEvent(itlongSquare_4.gameObject);
            });

            // Every action button in a row shows the same fixed item details from
            // ItemImage_2Event.
            for(int wo=0;wo<itlongSquare_4Con.objActList.Count;wo++)
            {
               
                    itlongSquare_4Con.objActList[wo].onClick.AddListener(() =>
                    {
                        ItemImage_2Event(itlongSquare_4.gameObject);
                    });
                
              
            }          
            ViewportList.Add(itlongSquare_4);
        }

    }

    void RefData()
    {       
        int haveNum = 0;
        // getPropEx(82) returning null means none are held, so the hint shows 0.
        if (UtilJsonData.getPropEx(82) != null)
        {
            haveNum = UtilJsonData.getPropEx(82).Num;
        }

        str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:")+ GameColor.getQualityColorsUGUIStringLable(colorType.Green,"黑珍珠")
            + GameColor.getQualityColorsUGUIStringLable(colorType.White,"3000以上血的Boss掉落!!!") 
            + GameColor.getQualityColorsUGUIStringLable(colorType.White, "  当前黑珍珠:")+ GameColor.getQualityColorsUGUIStringLable(colorType.Green,(haveNum).ToString()) + GameColor.getQualityColorsUGUIStringLable(colorType.White, "个");
        str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") +
            GameColor.getQualityColorsUGUIStringLable(colorType.White, "新年快到了，只要你有10颗") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "黑珍珠") + GameColor.getQualityColorsUGUIStringLable(colorType.White, ",我将满足你一个愿望:");

       duihuancon.Instance.SetTextListValue(str_1, str_2);

    }

    
    void ItemImageEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);

        var actiNumber = int.Parse(go.name);

        // Follows the same price-to-coin chain as InitData to show the reward coin's details.
        var itPriceDate = GameData.getInstance.getTableByID<cq_info_activity_price>(TABLE_NAME.cq_info_activity_price, int.Parse(UtilTools.splitStrs(rewards[actiNumber], '#', StringSplitOptions.RemoveEmptyEntries)[0]));
        var itIDDate = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, int.Parse(UtilTools.splitStrs(itPriceDate.Coins, '#', StringSplitOptions.RemoveEmptyEntries)[0]));
        string itcq_daoju_quality = ("品质:" + CQGameSet.setEquipQuality(itIDDate.Quality));
        string itcq_daoju_Level = ("使用等级:" + itIDDate.Level);

        duihuancon.Instance.SetItshopdesObjValue(itIDDate.Quality, itIDDate.Id, itIDDate.Name, itcq_daoju_quality, itcq_daoju_Level, itIDDate.Desc, itIDDate.Pic);

    }


    void ItemImage_2Event(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);

        int actiNumber = int.Parse(go.name);

        // Always shows item 82 whatever the row, adding a level suffix to its name.
        var itItmesDate = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems,82);

        //这里的道具ID是 cq_info_stditems，不是cq_info_goods_coin 表
        string itytpe = ("类型:" + CQGameSet.setStdEnumStr(itItmesDate.StdMode));
        string itprice = ("元宝:" + itItmesDate.Price);

        string str_item_name = itItmesDate.Name + "Lv.3";
        duihuancon.Instance.SetItshopdesObjValue(itItmesDate.Quality, itItmesDate.Id, str_item_name, itytpe, itprice, itItmesDate.Descr, itItmesDate.Looks);
    }


    string proName = "";

    public void ItemeEvent(GameObject go)
    {

        Log.log(istrue);
        BriraTroHelper.instance.PlaySound(1);
        var actiNumber = int.Parse(go.name);
        //公式还有数量之类的计算都要获得

       
        string[] str_conditions_condition;
      
        // EndCondition entry for the row: field 1 is passed to getPropEx as the id of the held
        // item, and field 2 is the count required.
        str_conditions_condition =UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.EndCondition, '|', StringSplitOptions.RemoveEmptyEntries)[actiNumber], '#', StringSplitOptions.RemoveEmptyEntries);

        var stritemId = int.Parse(UtilTools.splitStrs(UtilTools.splitStrs(itcq_info_activity.Reward, '|', StringSplitOptions.RemoveEmptyEntries)[actiNumber], '#', StringSplitOptions.RemoveEmptyEntries)[0]);
        var itIDDate = CQGameVariable.GetCq_info_goods_coin(stritemId);

        proName = "大量"+itIDDate.Name;
        proquai = itIDDate.Quality;

        int level, condition;        
        condition = int.Parse(str_conditions_condition[2]);
        level = int.Parse(str_conditions_condition[1]);

       


        // When the item is held but short, the tip gives the difference; with 10 required and 7
        // held it reports 3 missing. When no record exists, a fixed tip is shown instead.
        if (UtilJsonData.getPropEx(level) != null)
        {
            int num = UtilJsonData.getPropEx(level).Num;
            if (num >= condition)
            {
                sendCommand(actiNumber);

            }
            else
            {
                var okpeint = condition - num;

                UGUIUtilTips.showTips("您缺少"+okpeint+ "颗黑珍珠" , true);
            }

        }
        else
        {
            UGUIUtilTips.showTips("您没有10颗黑珍珠", true);

        }
    }
    void closeButtonOnClick()
    {
        if (gameObject != null)
        {
            BriraTroHelper.instance.PlaySound(1);
            gameObject.SetActive(false);
        }
    }



    public void sendCommand(int index)
    {
        WW.JsonCommand itClient = new WW.JsonCommand("acti.rewardActivity");//准备通讯
        itClient.appendParam("actiId", (int)itactivityState);//为事件id
        itClient.appendParam("index", index);
        GameAuxiliary.sendDataWait(itClient, batchDelBreak);//发送通讯

    }


    public bool batchDelBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData itData = ((JsonReceiveData)data).Data;//解析为json数据

                // addCoins is '#'-separated: field 0 is a CoinType value and field 1 the amount;
                // an amount of 5 gives a tip of the type name followed by x5, in orange.
                var infos = UtilTools.splitStrs(UtilJson.getStr(itData, "addCoins"), '#', StringSplitOptions.RemoveEmptyEntries);
                var type = int.Parse(infos[0]);
                var num = int.Parse(infos[1]);

            var proName = "";
            proName = ((CoinType)type).ToString() + "x" + num;
            GameAuxiliary.LogDuihuanTips(GameColor.getQualityColorsUGUIStringLable(colorType.Orange, proName), 0, "");



            // Rebuilds the hint so the held count reflects the cost just spent.
            RefData();

        }
        return data.isSuccess();
    }

 


    public void SetPopValue(string value)
    {
    }

    public void SetBPopValue(string value)
    {
        // Shows the given text as a tip.
        UGUIUtilTips.showTips(value, true);
    }
    
 
}

/// <summary>
/// Handles pointer down and up with empty bodies, so events passed to it have no effect.
/// </summary>
public class actBut : UnityEngine.EventSystems.IPointerUpHandler, UnityEngine.EventSystems.IPointerDownHandler
{

    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        
    }
    public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
    }
}
