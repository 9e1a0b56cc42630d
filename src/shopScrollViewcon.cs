/*
 * Builds the shop list for one category and handles buying and viewing details for each entry.
 * Start creates a Square_4 entry for each cq_info_shop row whose Type equals the public type
 * field. Each entry is named after the row's Id and shows data from the row's cq_info_shop_goods
 * row and item row. The buy button compares the goods price with the diamond balance and then
 * either asks shopcon to buy or opens recharge. The image button shows item details through
 * shopcon. Each later show refreshes the entry images.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class shopScrollViewcon : MonoBehaviour
{
    private GameObject Content;
    private List<GameObject> ViewportList;
    public int type;

    cq_info_forge itcq_info_forge;

    private void Awake()
    {
        Content = this.transform.GetChild(0).GetChild(0).gameObject;
    }

    void OnEnable()
    {
        // Resets the list to the top-left anchor each time the panel is shown.
        Content.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        Log.log(itcq_info_forge);

        // On the first enable, OnEnable runs before Start, so ViewportList is still null and the
        // refresh is skipped.
        if (ViewportList!=null)
        {
            for (int i = 0; i < ViewportList.Count; i++)
            {
                ViewportList[i].GetComponent<Square_4Con>().refpic();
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
        int count = GameData.getInstance.getTableAllData<cq_info_shop>(TABLE_NAME.cq_info_shop).Count;
        for (int i = 1; i <= count; i++)
        {
            cq_info_shop data = GameData.getInstance.getTableByID<cq_info_shop>(TABLE_NAME.cq_info_shop, i);

            // type must be set before Start runs. Rows with any other Type are never built.
            if (data.Type == type)
            {
                GameObject go = GameAuxiliary.getPrefab("Global/ui/activity/Square_4", Content);
                // The entry is named with the row's own Id, not the loop counter, so handlers look
                // up the same cq_info_shop row.
                go.name = data.Id.ToString();
              
                Square_4Con itScript = go.GetComponent<Square_4Con>();

                var shopdata = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, data.GoodsId);
                cq_info_stditems equipdata = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, shopdata.ItemId);
                string desc = "";
                // Price holds two parts split by '#'. For example, "3#200" gives personpp 3, which
                // goes to GetStditems, and shopprice2 200, which is both shown and passed as the
                // number.
                int personpp = int.Parse(UtilTools.splitStrs(shopdata.Price, '#')[0]);
                int shopprice2 = int.Parse(UtilTools.splitStrs(shopdata.Price, '#')[1]);
                desc = CQGameVariable.GetStditems(personpp);
                desc =desc + "：" + shopprice2;


                string name2 = GameColor.getQualityColorsUGUIStringLable(colorType.Purple, shopdata.Name);
                itScript.SetValue(equipdata.Quality, name2
                    , desc,
                    "bigButton_3", equipdata.Looks, shopprice2);

                itScript.button.onClick.AddListener(delegate ()
                {
                    ItemeEvent(go.gameObject);
                });

                itScript.objBtn.onClick.AddListener(delegate ()
                {
                    ItemImgEvent(go.gameObject);
                });

                ViewportList.Add(go);
            }
        }

    }

    public void ItemeEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        int index = int.Parse(go.name);

        cq_info_shop indexdata = GameData.getInstance.getTableByID<cq_info_shop>(TABLE_NAME.cq_info_shop, index);

        var shopdata = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, indexdata.GoodsId);
        // Only the amount part of Price is compared with the diamond balance. With Price "3#200",
        // a balance of 150 opens recharge and a balance of 200 sends the purchase.
        int personpp = int.Parse(UtilTools.splitStrs(shopdata.Price, '#')[1]);

        int personpp2 = CQGameVariable.CqCurrencyData[cqCurrency.diamond];

        if (personpp2 >= personpp)
        {
            // sendBuyItem receives the goods ID from the shop row, not the shop row ID itself.
            shopcon.Instance.sendBuyItem(shopdata.Id);
        }
        else
        {
            shopcon.Instance.OpenChongZhi();
        }
    }

    /// <summary>
    /// Shows the goods entry in shopcon's detail panel, using the same price parsing as InitData.
    /// </summary>
    public void ItemImgEvent(GameObject go)
    {
        BriraTroHelper.instance.PlaySound(1);
        int index = int.Parse(go.name);

        cq_info_shop indexdata = GameData.getInstance.getTableByID<cq_info_shop>(TABLE_NAME.cq_info_shop, index);

        var shopdata = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, indexdata.GoodsId);
        string shopDesc = "";
        int personpp = int.Parse(UtilTools.splitStrs(shopdata.Price, '#')[0]);
        int shopprice2 = int.Parse(UtilTools.splitStrs(shopdata.Price, '#')[1]);
        int personpp2 = CQGameVariable.CqCurrencyData[cqCurrency.diamond];
        shopDesc = CQGameVariable.GetStditems(personpp);

        shopDesc = shopDesc + "：" + shopprice2;

        cq_info_stditems cq_info_stditem = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, shopdata.ItemId);
        string typeName = "";
        // The category label depends on this component's type field. A type of 1 or 2 selects a
        // fixed label, and every other value uses the third.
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
        shopcon.Instance.SetValueShopdesCon(cq_info_stditem.Quality, indexdata.GoodsId, shopdata.Name, shopDesc2
            , shopDesc, shopdata.Desc, cq_info_stditem.Looks
            , "bigButton_3");
    }

}
