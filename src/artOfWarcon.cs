/*
 * Lists the forge recipes of one ForgeType as rows in a scroll view and sends a forge request when
 * a row's button is pressed. Start builds the rows once from the cq_info_forge table, and OnEnable
 * refreshes the hint texts and row pictures each time the panel is shown. Each row is named with
 * its recipe id, and every click handler parses that name to look the recipe up again. ItemeEvent
 * checks diamonds and materials locally before forgeEquip sends the request. It also stores the
 * chosen recipe and item in fields that the server callback reads for its tip.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class artOfWarcon : MonoBehaviour {

    /// <summary>
    /// Selects which ForgeType's recipes are listed and which pair of hint texts RefData builds;
    /// only 1 and 2 have texts.
    /// </summary>
    public int types = 1;

    private GameObject Content;

    private List<GameObject> ViewportList;

    void Awake ()
    {
        // Content is the scroll content under the first child's first child; rows are instantiated
        // into it and its position is reset on each enable.
        Content = transform.GetChild(0).GetChild(0).gameObject;

        if (str_1 != "")
        {
            duihuancon.Instance.SetTextListValue(str_1, str_2);
        }
    }

    private void OnEnable()
    {
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-5, 0);
        RefData();
        // Unity calls OnEnable before Start on first activation, so ViewportList is still null
        // then; only later enables refresh existing rows.
        if (ViewportList != null)
        {
            for (int i = 0; i < ViewportList.Count; i++)
            {
                ViewportList[i].GetComponent<longSquare_4Con>().refPic();
            }
        }
    }
    void Start ()
    {
        ViewportList = new List<GameObject>();
        InitData();
    }

    private cq_info_forge itcq_info_forge;

    private void InitData()
    {
        // Walks ids 1 through the record count, so it relies on recipe ids being contiguous from
        // 1; each record whose ForgeType matches types becomes one row.
        int num = GameData.getInstance.getTableAllData<cq_info_forge>(TABLE_NAME.cq_info_forge).Count;
        for (int i = 1; i <= num; i++)
        {
            cq_info_forge itcq_info_forges = GameData.getInstance.getTableByID<cq_info_forge>(TABLE_NAME.cq_info_forge, i);
            if (itcq_info_forges.ForgeType == types)
            {
                GameObject itlongSquare_4 = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_4", Content);
                // The recipe id is stored as the row name so the click handlers can recover it
                // with int.Parse.
                itlongSquare_4.name = i + "";
                longSquare_4Con itlongSquare_4Con = itlongSquare_4.GetComponent<longSquare_4Con>();

                // Coin holds [currency type, amount]; only type 2 is expected, and the row always
                // shows the currency with id 2 from cq_info_goods_coin.
                int idType = itcq_info_forges.Coin[0];
                int idNum = itcq_info_forges.Coin[1];
                if(idType!=2)
                {
                    Log.error("数据错误");
                }
                // The three lists are parallel: index 0 is the currency cost and index 1, present
                // only when Item is set, is the material, with Item holding [item id, count].
                List<string> picList = new List<string>();
                List<string> nameList = new List<string>();
                List<int> qList = new List<int>();

                if (itcq_info_forges.Item != null)
                {
                    cq_info_stditems itcq_info_stditemss = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_forges.Item[0]);
                    string gameCoinStr = "元宝x" + idNum;
                    string materialsNameObj = itcq_info_forges.Cehuakan + "x" + itcq_info_forges.Item[1];
                    cq_info_goods_coin itcq_info_goods_coin = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, 2);
                    string bgPic = itcq_info_goods_coin.Pic;
                    string itemPic = itcq_info_stditemss.Looks;
                    int gameQ = itcq_info_goods_coin.Quality;
                    int itemQ = itcq_info_stditemss.Quality;
                    nameList.Add(gameCoinStr);
                    nameList.Add(materialsNameObj);
                    picList.Add(bgPic);
                    picList.Add(itemPic);
                    qList.Add(gameQ);
                    qList.Add(itemQ);
                }
                else
                {
                    string gameCoinStr = "元宝x" + idNum;
                    cq_info_goods_coin itcq_info_goods_coin = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, 2);
                    string bgPic = itcq_info_goods_coin.Pic;
                    int gameQ = itcq_info_goods_coin.Quality;
                    nameList.Add(gameCoinStr);
                    picList.Add(bgPic);
                    qList.Add(gameQ);
                }
                cq_info_stditems itcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_forges.ForgeItemId);
                string imageIco = itcq_info_stditems.Looks;
                // The row's main icon, name and quality come from the forged item (ForgeItemId),
                // not from the cost entries.
                itlongSquare_4Con. SetValue(itcq_info_stditems.Quality, qList ,itcq_info_stditems.Name, imageIco, nameList, picList, "bigButton_2");
                itlongSquare_4Con.button.onClick.AddListener(() => { ItemeEvent(itlongSquare_4.gameObject); });
                itlongSquare_4Con.itembgBtn.onClick.AddListener(() => { ItemImageEvent(itlongSquare_4.gameObject); });
                for (int j = 0; j < itlongSquare_4Con.objActList.Count; j++)
                {
                    Button itImage = itlongSquare_4Con.objActList[j];
                    // itImage is declared inside the loop, so each listener captures its own
                    // button; ItemImage_2Event reads that button's name as the cost slot number.
                    itImage.onClick.AddListener(() => { ItemImage_2Event(itlongSquare_4.gameObject, itImage.gameObject); });
                }

                ViewportList.Add(itlongSquare_4);

            }
        }
    }

    private string str_1 =  "";
    private string str_2 = "";


    public void RefData()
    {
        // Read on every call, so the diamond count shown in str_2 is refreshed on each enable and
        // after each successful forge.
        int itGameCoin = CQGameVariable.CqCurrencyData[cqCurrency.diamond];
        if (types==1)
        {
            str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "孙子兵法") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "在各大地图都有爆出!!!");
            str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "200元宝锻造孙子兵法Lv.1") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "          当前元宝:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, itGameCoin.ToString());
        }
        if (types == 2)
        {
            str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "女娲石") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "在各大地图都有爆出!!!");
            str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "功能说明:") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "200元宝锻造女娲石Lv.1") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "          当前元宝:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, itGameCoin.ToString());
        }
        // For types other than 1 or 2, the previously built texts are pushed again unchanged.
        duihuancon.Instance.SetTextListValue(str_1, str_2);
    }

    private void SetButClick()
    {
        for (int i = 0; i < ViewportList.Count; i++)
        {
            longSquare_4Con it = ViewportList[i].GetComponent<longSquare_4Con>();
            Log.error("it.objActList.Count:" + it.objActList.Count);
        }
    }
    /// <summary>
    /// Set by ItemeEvent and read by forgeEquip_BlackCall, so the success tip names the item from
    /// the most recent click.
    /// </summary>
    private cq_info_forge itcq_info_forges;
    private cq_info_stditems itcq_info_stditems;
    public void ItemeEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        int idss = int.Parse(go.name);

        itcq_info_forges = GameData.getInstance.getTableByID<cq_info_forge>(TABLE_NAME.cq_info_forge, idss);
        itcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_forges.ForgeItemId);
        int itHaveGameCoin = itcq_info_forges.Coin[1];
        int itGameCoin = CQGameVariable.CqCurrencyData[cqCurrency.diamond];
        // Diamonds are checked before materials; for example, a cost of 200 with 150 held shows a
        // shortage of 50. Any shortage tip ends the click without sending a request.
        if (CQGameVariable.CqCurrencyData[cqCurrency.diamond] >= itHaveGameCoin)
        {
            if (itcq_info_forges.Item == null)
            {
                //直接通过
                forgeEquip(idss);
            }
            else
            {
                int itMateriale = itcq_info_forges.Item[1];        //需要材料数目
                int itHaveMateriale = UtilJsonData.getPropNum(itcq_info_forges.Item[0]);//背包中材料数目
                if (itHaveMateriale >= itMateriale)
                {
                    forgeEquip(idss);
                }
                else
                {
                    // Example: needing 3 materials with 1 in the bag reports 2 missing. The tip
                    // names the recipe one id lower, treating the material as that recipe's
                    // output.
                    int stup = (itMateriale - itHaveMateriale);
                    UGUIUtilTips.showTips("缺少" + stup + "件" + GameData.getInstance.getTableByID<cq_info_forge>(TABLE_NAME.cq_info_forge, itcq_info_forges.Id - 1).Name);
                }
            }
        }
        else
        {
            int stup = (itHaveGameCoin - itGameCoin);
            UGUIUtilTips.showTips("缺少" + stup + "个元宝");
        }
    }

    private void ItemImageEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        int idss = int.Parse(go.name);
        cq_info_forge itcq_info_forges = GameData.getInstance.getTableByID<cq_info_forge>(TABLE_NAME.cq_info_forge, idss);
        cq_info_stditems itcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_forges.ForgeItemId);
        string tpStr = "类型:" + CQGameSet.setStdEnumStr(itcq_info_stditems.StdMode);
        string gameStr = "元宝:" + itcq_info_stditems.Price;
        // Shows details of the forged item itself, with its type and diamond price.
        duihuancon.Instance.SetItshopdesObjValue(itcq_info_stditems.Quality, itcq_info_stditems.Id, itcq_info_stditems.Name, tpStr, gameStr, itcq_info_stditems.Descr, itcq_info_stditems.Looks);
    }

    private void ItemImage_2Event(GameObject go_1,GameObject go_2)
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        int idss_1 = int.Parse(go_1.name);
        int idss_2 = int.Parse(go_2.name);
        // Slot 1 is the currency cost and slot 2 is the material. Slot 2 looks up the recipe one
        // id lower and shows the item it forges, so recipe id 1 has no material to show.
        if(idss_2==1)
        {
            cq_info_goods_coin itcq_info_goods_coin = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, 2);
            string tpStr = "品质:" + CQGameSet.setEquipQuality(itcq_info_goods_coin.Quality);
            string gameStr = "使用等级:" + itcq_info_goods_coin.Level;
            duihuancon.Instance.SetItshopdesObjValue(itcq_info_goods_coin.Quality, itcq_info_goods_coin.Id, itcq_info_goods_coin.Name, tpStr, gameStr, itcq_info_goods_coin.Desc, itcq_info_goods_coin.Pic);
        }
        else if(idss_2==2)
        {
            if(idss_1<2)
            {
                Log.error("数据错误");
                return;
            }
                cq_info_forge forges = GameData.getInstance.getTableByID<cq_info_forge>(TABLE_NAME.cq_info_forge, idss_1-1);
                cq_info_stditems stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, forges.ForgeItemId);
                string tpStr = "类型:" + CQGameSet.setStdEnumStr(stditems.StdMode);
                string gameStr = "元宝:" + stditems.Price;
                duihuancon.Instance.SetItshopdesObjValue(stditems.Quality, stditems.Id, stditems.Name, tpStr, gameStr, stditems.Descr, stditems.Looks);
            
        }
    }

    private void closeButtonOnClick()
    {
        if (gameObject != null)
        {
            BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
            gameObject.SetActive(false);
        }
    }

    #region  网络
    public void forgeEquip(int id)
    {
        JsonCommand jc = new JsonCommand("item.forgeEquip");
        jc.appendParam("forgeId", id);
        GameAuxiliary.sendDataWait(jc, forgeEquip_BlackCall);
    }
    private bool forgeEquip_BlackCall(ReceiveData data)
    {
        // On success the hint texts are rebuilt to show the new diamond count, and a tip names the
        // item cached by ItemeEvent; on failure the callback only returns false.
        if (data.isSuccess())
        {             
            RefData();
            JsonData jb = ((JsonReceiveData)data).Data;
            GameAuxiliary.LogDuihuanTips(itcq_info_stditems.Name, itcq_info_stditems.Quality);
        }
        return data.isSuccess();
    }
    #endregion
}
