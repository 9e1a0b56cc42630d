/*
 * Builds a list of recharge offers from the cq_info_charge table and starts a payment order when
 * one is tapped. Start creates one Square_5 entry for each row whose Type is 0. Each entry is
 * named after its row ID, so a click handler can get the ID back by parsing the name. A tap sends
 * pay.getNewPayOrder with that ID. On success the reply callback hands the order fields to
 * huidiaoaaCon. OnEnable uses the Content object that Awake finds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class shopRechargecon : MonoBehaviour
{
    private GameObject Content;
    private List<GameObject> ViewportList;
    public int type;

    cq_info_forge itcq_info_forge;
    cq_info_shop_goods itcq_info_shop_good;

    private void Awake()
    {
        // Content is reached by taking the first child twice. Entries are added under it, and
        // OnEnable moves it.
        Content = this.transform.GetChild(0).GetChild(0).gameObject;
    }

    void OnEnable()
    {
        // Every time the panel is shown, the content's anchored position is reset to (0, -45), so
        // the list reopens at the same offset.
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -45);
    }

    // Use this for initialization
    void Start()
    {
        ViewportList = new List<GameObject>();
        InitData();
    }
    void InitData()
    {
        int count = GameData.getInstance.getTableAllData<cq_info_charge>(TABLE_NAME.cq_info_charge).Count;
        // The loop asks for IDs 1 through count, so it covers the whole table only when row IDs
        // run without gaps from 1.
        for (int i = 1; i <= count; i++)
        {
            cq_info_charge data = GameData.getInstance.getTableByID<cq_info_charge>(TABLE_NAME.cq_info_charge, i);

            if (data.Type == 0)
            {
                GameObject go = GameAuxiliary.getPrefab("Global/ui/activity/Square_5", Content);
                // ItemeEvent later parses this name back to the charge row ID.
                go.name = i.ToString();
              
                Square_5Con itScript = go.GetComponent<Square_5Con>();
                int num = data.RewardDiamond;
                // While the first-recharge flag is set, the first-recharge bonus replaces the
                // normal one. For example, RewardDiamond 60 and FirstRewardDiamond 120 give the
                // text 赠送120元宝.
                if (CQGameVariable.isFirstRecharge)
                {
                    num = data.FirstRewardDiamond;
                }
                string str = "";
                // A bonus of zero or less leaves the gift text empty, so no gift line is shown.
                if (num > 0)
                {
                    str = "赠送" + num + "元宝";
                }

                string str1 = data.Price + "元";
                str1 = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, str1);

                itScript.SetValue(data.Name, str1, data.Icon, str);

                // The delegate captures this iteration's go, so each button reports its own entry.
                itScript.button.onClick.AddListener(delegate ()
                {
                    ItemeEvent(go.gameObject);
                });

                ViewportList.Add(go);
            }
        }

    }

    public void ItemeEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        // Parsing throws if the entry name is not numeric, so the name set in InitData must stay a
        // plain integer.
        int index = int.Parse(go.name);

        Log.error($"index:{index}");

        sendGetNewPayOrder(index);
    }
    public void sendGetNewPayOrder(int payInfoId)
    {
        JsonCommand cmd = new JsonCommand("pay.getNewPayOrder");
        cmd.appendParam("token", GameVariable.token);
        cmd.appendParam("payInfoId", payInfoId);
        // The reply goes to getNewPayOrder_call, whose bool result reports whether the request
        // succeeded.
        GameAuxiliary.sendDataWait(cmd, getNewPayOrder_call);

        // The loading indicator turns on here and is turned off first thing in
        // getNewPayOrder_call, on success and on failure alike.
        loadingCon.Instance.setBool(true);
    }

    public bool getNewPayOrder_call(ReceiveData data)
    {
        loadingCon.Instance.setBool(false);

        if (data.isSuccess())
        {
            payOrderData payData = new payOrderData(UtilJson.getData(((JsonReceiveData)data).Data, "userPayOrder"));
            // Integer division by 1000 drops the last three digits of CreateTime. For example,
            // 123456 becomes "123".
            string str9 = (payData.CreateTime / 1000).ToString();

            huidiaoaaCon.Instance.payButtonInit("YOUR_MCH_ID" , payData.Prepay_id, payData.Nonce_str, str9, payData.Sign);

        }

        return data.isSuccess();
    }

    public void xmlJieXi()
    {
    }
    public static string aaaaa = "<xml><return_code><![CDATA[SUCCESS]]></return_code><return_msg><![CDATA]></return_msg><appid><![CDATA[YOUR_APP_ID]]></appid><mch_id><![CDATA[YOUR_MCH_ID]]></mch_id><device_info><![CDATA[WEB]]></device_info><nonce_str><![CDATA[YOUR_NONCE_STR]]></nonce_str><sign><![CDATA[YOUR_SIGN]]></sign><result_code><![CDATA[SUCCESS]]></result_code><prepay_id><![CDATA[YOUR_PREPAY_ID]]></prepay_id><trade_type><![CDATA[APP]]></trade_type></xml>";


    /// <summary>
    /// Looks up the cq_info_shop_goods row whose ID is the entry name. It builds a price line and a
    /// category line and shows them in shopcon's detail panel.
    /// </summary>
    public void ItemImgEvent(GameObject go)
    {
        int index = int.Parse(go.name);

        itcq_info_shop_good = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, index);
        string shopDesc = "";
        // Price is a '#'-separated pair. The first part goes to CQGameVariable.GetStditems and the
        // second is appended as the amount. For example, "7#500" gives the GetStditems text for 7
        // followed by "：500". A price without '#' makes the index [1] throw.
        int personpp = int.Parse(UtilTools.splitStrs(itcq_info_shop_good.Price, '#')[0]);
        int shopprice2 = int.Parse(UtilTools.splitStrs(itcq_info_shop_good.Price, '#')[1]);
        int personpp2 = CQGameVariable.CqCurrencyData[cqCurrency.diamond];
        shopDesc = CQGameVariable.GetStditems(personpp);

        shopDesc = shopDesc + "：" + shopprice2;

        cq_info_stditems cq_info_stditem = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itcq_info_shop_good.ItemId);
        string typeName = "";
        // The category label comes from this component's type field, not from the item row. A type
        // of 1 or 2 picks a fixed label, and any other value falls back to the third label.
        if (type == 1)
        {
            typeName = "经验卷轴";
        }
        else if (type == 2)
        {
            typeName = "药品";
        }
        else
        {
            typeName = "杂货";
        }
        string shopDesc2 = "类型:" + typeName;
        shopcon.Instance.SetValueShopdesCon(cq_info_stditem.Quality, index, itcq_info_shop_good.Name, shopDesc2
            , shopDesc, itcq_info_shop_good.Desc, cq_info_stditem.Looks
            , "");
    }

}
