/*
 * Builds a scrolling list of exchange offers, one prefab row per entry in the coin exchange table,
 * and shows a hint line and the player's current balances on the shared duihuancon window. Each
 * row is named after its table ID, and every click handler parses that name back to reload the
 * entry. Start builds the rows once. Each OnEnable resets the scroll offset, rewrites the balance
 * text and refreshes the row pictures. The row button checks the balance and sends an exchange
 * request, whose reply handler refreshes the balances. The icon buttons open duihuancon's
 * description popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class DiamondShowCon : MonoBehaviour
{

    public GameObject Content;
    List<GameObject> ViewportList;
    void Awake()
    {
        // Rows are parented under this grandchild at index 0,0, and OnEnable resets its anchored
        // position.
        Content = transform.GetChild(0).GetChild(0).gameObject;
    }

    void OnEnable()
    {
        // Putting the content back at (-5, 0) on every show means the list always opens at the
        // same scroll position.
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-5, 0);

        // RefData writes through duihuancon.Instance, so that singleton must already be set when
        // this panel is enabled.
        RefData();
        // On the first enable Unity runs OnEnable before Start, so ViewportList is still null and
        // no rows exist yet; on later enables every built row refreshes its picture.
        if(null!=ViewportList)
        {
            for(int i = 0; i < ViewportList.Count; i++)
            {
             
                ViewportList[i].GetComponent<longSquare_4Con>().refPic();
            }
        }
    }

    /// <summary>
    /// These hold the two text lines last built by RefData and are rebuilt on every call.
    /// </summary>
    string str_1 = "";
    string str_2 = "";
    public void RefData()
    {
        // Both balances are read fresh on each call, so calling RefData after an exchange shows
        // the new amounts.
        int myAdamantCount = CQGameVariable.CqCurrencyData[cqCurrency.adamant];
        int mygodPoint = CQGameVariable.CqCurrencyData[cqCurrency.godPoint];

        str_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "重要提示:")+ GameColor.getQualityColorsUGUIStringLable(colorType.Green, "金刚石") + GameColor.getQualityColorsUGUIStringLable(colorType.White, "可以通过许愿树获得、也可以充值:1元赠送10个");
        // Labels are white and numbers green; for example, 30 adamant and 5 god points give the
        // two values "30" and "5", each wrapped in green colour markup.
        str_2 = GameColor.getQualityColorsUGUIStringLable(colorType.White, "当前金刚石:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, myAdamantCount.ToString()) + GameColor.getQualityColorsUGUIStringLable(colorType.White, "    当前神域值:") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, mygodPoint.ToString());

        duihuancon.Instance.SetTextListValue(str_1, str_2);

    }
    void Start()
    {
        ViewportList = new List<GameObject>();
        InitData();
    }

    void InitData()
    {
        // Rows are fetched by ID i from 1 to Count, which assumes the table IDs run 1..Count
        // without gaps; for example, 3 rows are fetched as IDs 1, 2 and 3.
        int size = GameData.getInstance.getTableAllData<cq_info_coinexchange>(TABLE_NAME.cq_info_coinexchange).Count;
        for (int i = 1; i <= size; i++)
        {
            cq_info_coinexchange itcoinexchange = GameData.getInstance.getTableByID<cq_info_coinexchange>(TABLE_NAME.cq_info_coinexchange, i);
            cq_info_stditems itcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcoinexchange.Daojuid);
            GameObject itlongSquare_4 = GameAuxiliary.getPrefab("Global/ui/activity/longSquare_4", Content);
            // The row's name is its table ID, and ItemeEvent, ItemImageEvent and ItemImage_2Event
            // all recover the entry with int.Parse(go.name).
            itlongSquare_4.name = i.ToString();
            longSquare_4Con itlongSquare_4Con = itlongSquare_4.GetComponent<longSquare_4Con>();
            List<string> ititStringList = new List<string>();
            List<string> messageList = new List<string>();
            List<int> qualityList = new List<int>();

            // Cost is a '#'-separated pair: the first field is a currency type ID and the second
            // is the amount. For example, "6#100" looks up goods_coin entry 6 for the cost icon
            // here, and ItemeEvent reads 100 as the price.
            string[] strings = UtilTools.splitStrs(itcoinexchange.Cost, '#', StringSplitOptions.RemoveEmptyEntries);
            cq_info_goods_coin cq_info_goods_coin_it = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, int.Parse(strings[0]));
            ititStringList.Add(cq_info_goods_coin_it.Pic);
            messageList.Add(itcoinexchange.TipsWord);
            qualityList.Add(cq_info_goods_coin_it.Quality);
            // Each of the three lists holds exactly one entry, the single cost currency shown on
            // the row.
            itlongSquare_4Con.SetValue(itcq_info_stditems.Quality, qualityList, itcoinexchange.ButtonWord, itcq_info_stditems.Looks, messageList, ititStringList, "bigButton_2");
            // itlongSquare_4 is declared inside the loop body, so each lambda captures its own row
            // rather than the last one built.
            itlongSquare_4Con.button.onClick.AddListener(() =>
            {
                ItemeEvent(itlongSquare_4.gameObject);
            });
            itlongSquare_4Con.itembgBtn.onClick.AddListener(() =>
            {
                ItemImageEvent(itlongSquare_4.gameObject);
            });

            // Every extra button on the row opens the description of the cost currency, not of the
            // exchanged item.
            for (int j = 0; j < itlongSquare_4Con.objActList.Count; j++)
            {
                itlongSquare_4Con.objActList[j].onClick.AddListener(() =>
                {
                    ItemImage_2Event(itlongSquare_4.gameObject);
                });
            }

            ViewportList.Add(itlongSquare_4);

        }

    }


    /// <summary>
    /// Describes the item being exchanged: it resolves the row's entry, then the stditems record
    /// through Daojuid, and shows its type and price in the popup.
    /// </summary>
    void ItemImageEvent(GameObject go)
    {
        //开启描述
        BriraTroHelper.instance.PlaySound(1);
        int mydID = int.Parse(go.name);
        cq_info_coinexchange myTableByID_1 = GameData.getInstance.getTableByID<cq_info_coinexchange>(TABLE_NAME.cq_info_coinexchange, mydID);
        cq_info_stditems cq_info_stditems_it = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myTableByID_1.Daojuid);

        string ititStringList = "类型:" + CQGameSet.setStdEnumStr(cq_info_stditems_it.StdMode);
        string messageList = "元宝:" + cq_info_stditems_it.Price;
        duihuancon.Instance.SetItshopdesObjValue(cq_info_stditems_it.Quality, cq_info_stditems_it.Id, cq_info_stditems_it.Name, ititStringList, messageList, cq_info_stditems_it.Descr, cq_info_stditems_it.Looks);
    }
    /// <summary>
    /// Describes the currency paid: it resolves the first Cost field to a goods_coin record and
    /// shows its quality and level in the popup.
    /// </summary>
    void ItemImage_2Event(GameObject go)
    {


        BriraTroHelper.instance.PlaySound(1);
        int mydID = int.Parse(go.name);
        cq_info_coinexchange myTableByID_1 = GameData.getInstance.getTableByID<cq_info_coinexchange>(TABLE_NAME.cq_info_coinexchange, mydID);

        string[] strings = UtilTools.splitStrs(myTableByID_1.Cost, '#', StringSplitOptions.RemoveEmptyEntries);
        cq_info_goods_coin cq_info_goods_coin_it = GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, int.Parse(strings[0]));
        string ititStringList = "品质:" + CQGameSet.setEquipQuality(cq_info_goods_coin_it.Quality);
        string messageList = "使用等级:" + cq_info_goods_coin_it.Level;
        duihuancon.Instance.SetItshopdesObjValue(cq_info_goods_coin_it.Quality, cq_info_goods_coin_it.Id, cq_info_goods_coin_it.Name, ititStringList, messageList, cq_info_goods_coin_it.Desc, cq_info_goods_coin_it.Pic);
    }


    /// <summary>
    /// The last clicked entry and item are kept in fields, so exchangeCoin_BlackCall names whatever
    /// the most recent click stored.
    /// </summary>
    cq_info_coinexchange itcq_info_coinexchange;
    cq_info_stditems itcq_info_stditems;
    public void ItemeEvent(GameObject go)
    {

        //点击兑换道具按钮
        BriraTroHelper.instance.PlaySound(1);
        int mydID = int.Parse(go.name);
        itcq_info_coinexchange = GameData.getInstance.getTableByID<cq_info_coinexchange>(TABLE_NAME.cq_info_coinexchange, mydID);
        itcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_coinexchange.Daojuid);

        string[] strings = UtilTools.splitStrs(itcq_info_coinexchange.Cost, '#', StringSplitOptions.RemoveEmptyEntries);
        int cost_1 = int.Parse(strings[0]);
        // strings[1] must exist, so a Cost value without a second '#' field makes this line throw.
        int cost_2 = int.Parse(strings[1]);

        int myNumData = 0;
        string typeName = "";
        // The first Cost field selects which balance is compared: 2 reads the diamond balance and
        // 6 reads the adamant balance. Any other value logs an error and leaves myNumData at 0.
        if (cost_1 == 2)//元宝
        {
            myNumData = CQGameVariable.CqCurrencyData[cqCurrency.diamond];
            typeName = "元宝";

        }
        else if (cost_1 == 6)//金刚石
        {
            myNumData = CQGameVariable.CqCurrencyData[cqCurrency.adamant];
            typeName = "金刚石";

        }
        else
        {
            Log.error("数据类型错误");
        }

        // A balance equal to the price is enough. For example, a Cost of "6#50" with 30 adamant
        // gives a shortfall of 20, so the tip reads 缺少20个金刚石.
        if (myNumData >= cost_2)
        {
            exchangeCoin(itcq_info_coinexchange.Id);
        }
        else
        {
            int shortfall = cost_2 - myNumData;
            UGUIUtilTips.showTips("缺少" + shortfall + "个" + typeName, true);
        }


    }
    public void exchangeCoin(int typeId)
    {

        // The request carries only the exchange entry's ID, and the reply is handled by
        // exchangeCoin_BlackCall.
        JsonCommand param = new JsonCommand("item.exchangeCoin");
        param.appendParam("exchangeId", typeId);
        GameAuxiliary.sendDataWait(param, exchangeCoin_BlackCall);
    }
    /// <summary>
    /// On success it shows the exchange tip for the stored item and rebuilds the balance text, then
    /// returns the success flag to the sender.
    /// </summary>
    bool exchangeCoin_BlackCall(ReceiveData data)
    {

        if (data.isSuccess())
        {
            GameAuxiliary.LogDuihuanTips(itcq_info_stditems.Name, itcq_info_stditems.Quality, "");
            object obj_result = ((JsonReceiveData)data).Data;

            RefData();
        }
        return data.isSuccess();
    }









}
