/*
 * Drives the NPC shop panel. Start wires the buttons and fills the goods grid from five fixed
 * goods IDs. It reuses pooled entries and instantiates a prefab only when the pool runs short. An
 * entry click calls bugItemParameter to store its goods ID in buyId, which both the buy request
 * and the details panel read. 0 means no selection, and each refill resets buyId to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using milelio;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;

public class npcShopCon : MonoBehaviour
{
    public static bool dragNpcItem = false;
    //商品列表
    public List<GameObject> itShopItemList = new List<GameObject>();

    //商品Parent
    public GameObject itSingShopParent;
    //购买按钮
    public Button buyButton;
    //购买物品Id
    public int buyId;
    //关闭按钮
    public Button closeButton;

    int max = 10;

    public Image detailsicon;
    public Text detaailsname;
    public Text dattailsDesc;



    public GameObject xiangqingDetails;
    public Button closeDetailsButton;



    /// <summary>
    /// Start runs once per component, so handlers are added and the grid is filled a single time,
    /// even if the panel is hidden and shown again.
    /// </summary>
    void Start()
    {
        buyButton.onClick.AddListener(buyButtonInit);
        closeDetailsButton.onClick.AddListener(closeDetailsButtonInit);
        closeButton.onClick.AddListener(closeButtonInit);
        setShopItem();
    }

    
    /// <summary>
    /// Runs on every activation, including after closeButtonInit has hidden the panel, and shows
    /// the independCommonBackPack child again.
    /// </summary>
    public void OnEnable()
    {
        Log.log(max);
        if (transform.Find("independCommonBackPack").gameObject != null)
        {
            transform.Find("independCommonBackPack").gameObject.SetActive(true);
        }
    }

    //初始化商店物品列表
    public void setShopItem()
    {
        buyId = 0;
        // Goods IDs in display order. With three pooled entries, IDs 1 to 3 reuse them and IDs 4
        // and 5 each instantiate a new entry, leaving five in the pool.
        var itShopArr = new int[] { 1, 2, 3, 4, 5 };
        // Hide every pooled entry first, so any entries beyond the ones reused below stay hidden.
        for (int i = 0; i < itShopItemList.Count; i++)
        {
            itShopItemList[i].SetActive(false);
        }
        int singItemIndex = 0;
        for (int d = 0; d < itShopArr.Length; d++)
        {
            int infoIt = itShopArr[d];
            var itShop = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, infoIt);

            Log.log("生成所有商品");

            GameObject itSingItemObj = null;
            if (singItemIndex < itShopItemList.Count)
            {
                itSingItemObj = itShopItemList[singItemIndex];
            }
            else
            {
                itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/npcShopItem");
                itShopItemList.Add(itSingItemObj);
            }
            singItemIndex++;

            itSingItemObj.SetActive(true);
            RectTransform itSingItemRt = itSingShopParent.GetComponent<RectTransform>();
            // Reused entries are reparented too, so both reused and new entries end up under the
            // grid parent.
            itSingItemObj.transform.SetParent(itSingItemRt);
            itSingItemObj.transform.localScale = new Vector3(1, 1, 1);
            itSingItemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            RectTransform itSingItem = itSingItemObj.GetComponent<RectTransform>();
            // Zero inset and size from all four edges, followed by anchors from (0,0) to (1,1),
            // make the entry fill its parent rect with no margin.
            itSingItem.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, 0);
            itSingItem.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, 0, 0);
            itSingItem.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 0);
            itSingItem.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, 0);

            itSingItem.anchorMin = new Vector2(0, 0);
            itSingItem.anchorMax = new Vector2(1, 1);
            itSingItem.anchoredPosition = new Vector3(0, 0, 0);
            itSingItem.localScale = new Vector3(1, 1, 1);
            itSingItem.pivot = new Vector2(0.5f, 0.5f);
            npcShopIconCon it = itSingItemObj.GetComponent<npcShopIconCon>();
            if (it != null)
            {
                it.init(itShop);
            }
        }
    }
    //每次点击物品的时候记录物品的唯一ID
    public void bugItemParameter(int i)
    {
        buyId = i;
    }
    //购买按钮
    public void buyButtonInit()
    {
        if (buyId != 0)
        {
            Log.log("点击购买" + buyId);
            sendBuyItem(buyId);
        }
        else
        {
            UGUIUtilTips.showTips("选择购买物品", true);
        }
    }
    //发送购买物品
    public void sendBuyItem(int buyId)
    {
        // Sends the goods ID as infoId in an item.buyItem command; the reply goes to buyItemBreak.
        JsonCommand jsonCommand = new JsonCommand("item.buyItem");
        jsonCommand.appendParam("infoId", buyId);
        GameAuxiliary.sendDataWait(jsonCommand, buyItemBreak);
    }
    /**后端反回 true没有*/
    public bool buyItemBreak(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }
    //关闭详情
    public void closeDetailsButtonInit()
    {
        buyDetailsBool(false);
    }
    //显示详情面板
    public void buyDetailsBool(bool isShow)
    {
        // The details are filled from buyId only on opening, so callers set buyId first, as
        // npcShopIconCon.goldIconButtonInit does.
        xiangqingDetails.SetActive(isShow);
        if (isShow)
        {
            setDetailsInit(buyId);
        }
    }
    //关闭按钮
    public void closeButtonInit()
    {
        if (this.gameObject != null)
        {
            // Hides instead of destroying, so pooled entries and buyId are kept for the next
            // activation.
            this.gameObject.SetActive(false);
        }
    }
    //设置详情
    public void setDetailsInit(int itemId)
    {
        // The goods row supplies name and description. Its ItemId keys the item table, whose Looks
        // value names the sprite under Texture/prop/.
        var itCq_info_shop_goods = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, itemId);
        int[] types = UtilTools.splitInts(itCq_info_shop_goods.Price, '#');
        //用商店的物品ID进行物品数据库查询
        var xNpevent = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itCq_info_shop_goods.ItemId);
        detailsicon.sprite = UtilPic.setUGUISprite("Texture/prop/" + xNpevent.Looks);

        detaailsname.text = itCq_info_shop_goods.Name;
        dattailsDesc.text = itCq_info_shop_goods.Desc;
    }
}
