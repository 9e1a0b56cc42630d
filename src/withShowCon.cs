/*
 * Runs the paged shop screen. Start wires the confirm, detail-close, close and recharge buttons
 * and the six page toggles, then shows page 1, fills it and writes four currency balances. Page N
 * lists the shop table rows whose Type equals N, kept in its own pooled list under the matching
 * shopTypeItemParent entry. Switching toggles sets pagingNum and refills only that page. Item
 * entries report clicks through bugItemParameter into buyId, which the confirm button sends to the
 * server and the details panel reads. Each refill resets buyId to 0, the no-selection value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class withShowCon : MonoBehaviour
{
    //单独物品父节点
    public GameObject itSing;
    //详情面板
    public GameObject xiangqingDetails;
    //详情关闭
    public Button closeDetailsButton;
    //确认购买按钮
    public Button confirmButton;
    //购买物品Id
    public int buyId;
    //金币
    public Text money_1;
    //绑定金币
    public Text boundMoney_1;
    //钻石
    public Text money_2;
    //绑定钻石
    public Text boundMoney_2;
    //充值按钮
    public Button goldRecharge;
    /// <summary>
    /// Six toggles, index 0 to 5 for pages 1 to 6. Start and setToggleSCreenBool index all six, so
    /// the list must hold six.
    /// </summary>
    public List<Toggle> typeToggle;
    //分页面板
    public List<GameObject> shopTypeScreen;
    /// <summary>
    /// Grid parent for each page, at index pagingNum minus 1; entries of page 3 go under element 2.
    /// </summary>
    public List<GameObject> shopTypeItemParent;
    /// <summary>
    /// Selected page, 1 to 6. For any other value, setShopItem fills nothing.
    /// </summary>
    public int pagingNum = 1;

    /// <summary>
    /// Item pools, one per page: this one for page 1 and the _2 to _6 lists for pages 2 to 6. Each
    /// pool grows on demand and is never trimmed, so surplus entries are only hidden.
    /// </summary>
    public List<GameObject> itemGameList = new List<GameObject>();
    public List<GameObject> itemGameList_2 = new List<GameObject>();
    public List<GameObject> itemGameList_3 = new List<GameObject>();
    public List<GameObject> itemGameList_4 = new List<GameObject>();
    public List<GameObject> itemGameList_5 = new List<GameObject>();
    public List<GameObject> itemGameList_6 = new List<GameObject>();

    public Image detailsicon;
    public Text detaailsname;
    public Text dattailsDesc;
    //关闭按钮
    public Button closeButton;
    void Start()
    {
        // Listeners are attached before setToggleSCreenBool below, so its isOn changes can reach
        // the handlers.
        confirmButton.onClick.AddListener(confirmButtonInit);
        closeDetailsButton.onClick.AddListener(closeDetailsButtonInit);

        typeToggle[0].onValueChanged.AddListener(shopTypeToggle_1);
        typeToggle[1].onValueChanged.AddListener(shopTypeToggle_2);
        typeToggle[2].onValueChanged.AddListener(shopTypeToggle_3);
        typeToggle[3].onValueChanged.AddListener(shopTypeToggle_4);
        typeToggle[4].onValueChanged.AddListener(shopTypeToggle_5);
        typeToggle[5].onValueChanged.AddListener(shopTypeToggle_6);
        // If toggle 0 was off, turning it on here fires shopTypeToggle_1, which fills page 1 once
        // before the explicit setShopItem call fills it again. Toggles turned off call their
        // handlers with false, which do nothing.
        setToggleSCreenBool(true, false, false, false, false, false);

        setShopItem();
        setMoneyNum();

        closeButton.onClick.AddListener(closeButtonOnEvet);

        // The recharge button is optional; without it, no handler is added.
        if (goldRecharge != null)
        {
            goldRecharge.onClick.AddListener(goldRechargeInit);
        }
    }
    //设置商店物品
    public void setShopItem()
    {
        // Each refill clears the selection, so changing page drops the previous choice.
        buyId = 0;
        // Reads the whole shop table; each branch keeps only rows whose Type equals the page
        // number.
        var itCq_info_shop = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_shop);
        // The six branches differ only in the Type value, the pool list and the parent index, so a
        // change to one branch belongs in all six.
        if (pagingNum == 1)
        {
            // Hide the page's whole pool first; slots not refilled below stay hidden.
            for (int i = 0; i < itemGameList.Count; i++)
            {
                itemGameList[i].SetActive(false);
            }
            int singItemIndex = 0;
            // Matching rows fill pool slots 0, 1, 2 and so on in the table's enumeration order,
            // skipping rows of other Types.
            foreach (cq_info_shop itShop in itCq_info_shop.Values)
            {
                if (itShop.Type == 1)
                {
                    GameObject itSingItemObj = null;
                    if (singItemIndex < itemGameList.Count)
                    {
                        itSingItemObj = itemGameList[singItemIndex];
                    }
                    else
                    {
                        itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/withShowItem");
                        // New entries are named from their slot: slot 0 becomes 1000 and slot 3
                        // becomes 1003. Reused entries keep their name.
                        itSingItemObj.name = (singItemIndex + 1000).ToString();
                        itemGameList.Add(itSingItemObj);
                    }
                    singItemIndex++;
                    
                    // Reused entries are reparented too, and their position and scale are reset
                    // just like new ones.
                    RectTransform itSingItemRt = shopTypeItemParent[0].GetComponent<RectTransform>();
                    itSingItemObj.transform.SetParent(itSingItemRt);
                    itSingItemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    itSingItemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);
                    itSingItemObj.SetActive(true);
                    withShowItemCon it = itSingItemObj.GetComponent<withShowItemCon>();
                    // An entry without withShowItemCon is shown but gets no data.
                    if (it != null)
                    {
                        it.init(itShop);
                    }
                }
            }
        }
        else if (pagingNum == 2)
        {
            // Page 2 follows the same steps for Type 2 rows, itemGameList_2 and parent index 1.
            for (int i = 0; i < itemGameList_2.Count; i++)
            {
                itemGameList_2[i].SetActive(false);
            }
            int singItemIndex = 0;
            foreach (cq_info_shop itShop in itCq_info_shop.Values)
            {
                if (itShop.Type == 2)
                {
                    GameObject itSingItemObj = null;
                    if (singItemIndex < itemGameList_2.Count)
                    {
                        itSingItemObj = itemGameList_2[singItemIndex];
                    }
                    else
                    {
                        itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/withShowItem");
                        itSingItemObj.name = (singItemIndex + 1000).ToString();
                        itemGameList_2.Add(itSingItemObj);
                    }
                    singItemIndex++;
                    RectTransform itSingItemRt = shopTypeItemParent[1].GetComponent<RectTransform>();
                    itSingItemObj.transform.SetParent(itSingItemRt);
                    itSingItemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    itSingItemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);
                    itSingItemObj.SetActive(true);
                    withShowItemCon it = itSingItemObj.GetComponent<withShowItemCon>();
                    if (it != null)
                    {
                        it.init(itShop);
                    }
                }
            }
        }
        else if (pagingNum == 3)
        {
            // Page 3 follows the same steps for Type 3 rows, itemGameList_3 and parent index 2.
            for (int i = 0; i < itemGameList_3.Count; i++)
            {
                itemGameList_3[i].SetActive(false);
            }
            int singItemIndex = 0;
            foreach (cq_info_shop itShop in itCq_info_shop.Values)
            {
                if (itShop.Type == 3)
                {
                    GameObject itSingItemObj = null;
                    if (singItemIndex < itemGameList_3.Count)
                    {
                        itSingItemObj = itemGameList_3[singItemIndex];
                    }
                    else
                    {
                        itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/withShowItem");
                        itSingItemObj.name = (singItemIndex + 1000).ToString();
                        itemGameList_3.Add(itSingItemObj);
                    }
                    singItemIndex++;
                    RectTransform itSingItemRt = shopTypeItemParent[2].GetComponent<RectTransform>();
                    itSingItemObj.transform.SetParent(itSingItemRt);
                    itSingItemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    itSingItemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);
                    itSingItemObj.SetActive(true);
                    withShowItemCon it = itSingItemObj.GetComponent<withShowItemCon>();
                    if (it != null)
                    {
                        it.init(itShop);
                    }
                }
            }
        }
        else if (pagingNum == 4)
        {
            // Page 4 follows the same steps for Type 4 rows, itemGameList_4 and parent index 3.
            for (int i = 0; i < itemGameList_4.Count; i++)
            {
                itemGameList_4[i].SetActive(false);
            }
            int singItemIndex = 0;
            foreach (cq_info_shop itShop in itCq_info_shop.Values)
            {
                if (itShop.Type == 4)
                {
                    GameObject itSingItemObj = null;
                    if (singItemIndex < itemGameList_4.Count)
                    {
                        itSingItemObj = itemGameList_4[singItemIndex];
                    }
                    else
                    {
                        itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/withShowItem");
                        itSingItemObj.name = (singItemIndex + 1000).ToString();
                        itemGameList_4.Add(itSingItemObj);
                    }
                    singItemIndex++;
                    RectTransform itSingItemRt = shopTypeItemParent[3].GetComponent<RectTransform>();
                    itSingItemObj.transform.SetParent(itSingItemRt);
                    itSingItemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    itSingItemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);
                    itSingItemObj.SetActive(true);
                    withShowItemCon it = itSingItemObj.GetComponent<withShowItemCon>();
                    if (it != null)
                    {
                        it.init(itShop);
                    }
                }
            }
        }
        else if (pagingNum == 5)
        {
            // Page 5 follows the same steps for Type 5 rows, itemGameList_5 and parent index 4.
            for (int i = 0; i < itemGameList_5.Count; i++)
            {
                itemGameList_5[i].SetActive(false);
            }
            int singItemIndex = 0;
            foreach (cq_info_shop itShop in itCq_info_shop.Values)
            {
                if (itShop.Type == 5)
                {
                    GameObject itSingItemObj = null;
                    if (singItemIndex < itemGameList_5.Count)
                    {
                        itSingItemObj = itemGameList_5[singItemIndex];
                    }
                    else
                    {
                        itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/withShowItem");
                        itSingItemObj.name = (singItemIndex + 1000).ToString();
                        itemGameList_5.Add(itSingItemObj);
                    }
                    singItemIndex++;
                    RectTransform itSingItemRt = shopTypeItemParent[4].GetComponent<RectTransform>();
                    itSingItemObj.transform.SetParent(itSingItemRt);
                    itSingItemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    itSingItemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);
                    itSingItemObj.SetActive(true);
                    withShowItemCon it = itSingItemObj.GetComponent<withShowItemCon>();
                    if (it != null)
                    {
                        it.init(itShop);
                    }
                }
            }
        }
        else if (pagingNum == 6)
        {
            // Page 6 follows the same steps for Type 6 rows, itemGameList_6 and parent index 5.
            for (int i = 0; i < itemGameList_6.Count; i++)
            {
                itemGameList_6[i].SetActive(false);
            }
            int singItemIndex = 0;
            foreach (cq_info_shop itShop in itCq_info_shop.Values)
            {
                if (itShop.Type == 6)
                {
                    GameObject itSingItemObj = null;
                    if (singItemIndex < itemGameList_6.Count)
                    {
                        itSingItemObj = itemGameList_6[singItemIndex];
                    }
                    else
                    {
                        itSingItemObj = GameAuxiliary.getPrefab("Global/ui/shop/withShowItem");
                        itSingItemObj.name = (singItemIndex + 1000).ToString();
                        itemGameList_6.Add(itSingItemObj);
                    }
                    singItemIndex++;
                    RectTransform itSingItemRt = shopTypeItemParent[5].GetComponent<RectTransform>();
                    itSingItemObj.transform.SetParent(itSingItemRt);
                    itSingItemObj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    itSingItemObj.gameObject.transform.localScale = new Vector3(1, 1, 1);
                    itSingItemObj.SetActive(true);
                    withShowItemCon it = itSingItemObj.GetComponent<withShowItemCon>();
                    if (it != null)
                    {
                        it.init(itShop);
                    }
                }
            }
        }

    }
    //分页选择
    public void shopTypeToggle_1(bool arg0)
    {
        // Only the toggle turning on acts; the off event that setToggleSCreenBool raises on the
        // previous toggle is ignored.
        if (arg0)
        {
            setToggleSCreenBool(true, false, false, false, false, false);
            // pagingNum must change before setShopItem runs, because setShopItem picks its branch
            // from it.
            pagingNum = 1;
            setShopItem();
        }
    }
    /// <summary>
    /// Handlers 2 to 6 repeat shopTypeToggle_1, each with its own flag position and page number.
    /// </summary>
    public void shopTypeToggle_2(bool arg0)
    {
        if (arg0)
        {
            setToggleSCreenBool(false, true, false, false, false, false);
            pagingNum = 2;
            setShopItem();
        }
    }
    public void shopTypeToggle_3(bool arg0)
    {
        if (arg0)
        {
            setToggleSCreenBool(false, false, true, false,  false, false);
            pagingNum = 3;
            setShopItem();
        }
    }
    public void shopTypeToggle_4(bool arg0)
    {
        if (arg0)
        {
            setToggleSCreenBool(false, false, false, true, false, false);
            pagingNum = 4;
            setShopItem();
        }
    }
    public void shopTypeToggle_5(bool arg0)
    {
        if (arg0)
        {
            setToggleSCreenBool(false, false, false, false, true, false);
            pagingNum = 5;
            setShopItem();
        }
    }
    public void shopTypeToggle_6(bool arg0)
    {
        if (arg0)
        {
            setToggleSCreenBool(false, false, false, false, false, true);
            pagingNum = 6;
            setShopItem();
        }
    }

    /// <summary>
    /// Sets each toggle, disables the chosen one and shows only its page screen. isOn raises
    /// onValueChanged only on a real change. The handlers ignore false, and the chosen toggle is
    /// already on when its handler calls back here, so the calls do not loop.
    /// </summary>
    public void setToggleSCreenBool(bool isShow, bool isShow_2, bool isShow_3, bool isShow_4, bool isShow_5, bool isShow_6)
    {
        typeToggle[0].isOn = isShow;
        typeToggle[1].isOn = isShow_2;
        typeToggle[2].isOn = isShow_3;
        typeToggle[3].isOn = isShow_4;
        typeToggle[4].isOn = isShow_5;
        typeToggle[5].isOn = isShow_6;

        // Disabling the active toggle keeps it from being clicked off, so the shown page stays
        // selected.
        typeToggle[0].enabled = !isShow;
        typeToggle[1].enabled = !isShow_2;
        typeToggle[2].enabled = !isShow_3;
        typeToggle[3].enabled = !isShow_4;
        typeToggle[4].enabled = !isShow_5;
        typeToggle[5].enabled = !isShow_6;

        // The page screens follow the same flags, so only the screens flagged true are visible.
        shopTypeScreen[0].SetActive(isShow);
        shopTypeScreen[1].SetActive(isShow_2);
        shopTypeScreen[2].SetActive(isShow_3);
        shopTypeScreen[3].SetActive(isShow_4);
        shopTypeScreen[4].SetActive(isShow_5);
        shopTypeScreen[5].SetActive(isShow_6);
    }
    //显示或隐藏确认按钮
    public void setBoolConfirmButton(bool isShow)
    {
        // Deactivating the button's object also stops it from receiving clicks.
        confirmButton.gameObject.SetActive(isShow);
    }
    //每次点击物品的时候记录物品的唯一ID
    public void bugItemParameter(int i)
    {
        // Called by withShowItemCon with the goods row Id looked up from a shop row's GoodsId.
        buyId = i;
    }
    //显示详情
    public void buyDetailsBool(bool isShow)
    {
        // setDetailsInit reads buyId, so buyId must be set first;
        // withShowItemCon.goldIconButtonInit calls bugItemParameter before this.
        xiangqingDetails.SetActive(isShow);
        if (isShow)
        {
            Log.log("buyId");
            setDetailsInit(buyId);
        }
    }

    //设置货币数值
    public void setMoneyNum()
    {
        // Reads four balances: gold, silver, diamond and binding diamond. Within this class, the
        // labels are written only from Start.
        money_1.text = UtilJsonData.getCqCurrency(cqCurrency.gold).ToString();
        boundMoney_1.text = UtilJsonData.getCqCurrency(cqCurrency.silver).ToString();
        money_2.text= UtilJsonData.getCqCurrency(cqCurrency.diamond).ToString();
        boundMoney_2.text= UtilJsonData.getCqCurrency(cqCurrency.bindingDiamond).ToString();
    }
    //购买按钮
    public void confirmButtonInit()
    {
        Log.log("确定购买" + buyId);
        // 0 means nothing is chosen; in that case the click only logs and shows no tip.
        if (buyId != 0)
        {
            sendBuyItem(buyId);
        }
    }
    //关闭当前界面
    public void closeButtonOnEvet()
    {
        Log.error("关闭界面");
        if (this.gameObject != null)
        {
            // Hides rather than destroys, keeping every page pool and buyId.
            this.gameObject.SetActive(false);
        }
    }
    //打开购买元宝界面
    public void goldRechargeInit()
    {
        // Searches the scene for the main interface and asks it to build the recharge screen;
        // nothing happens if none is found.
        mainInterface itmainInterface = FindObjectOfType<mainInterface>();
        if (itmainInterface != null)
        {
            itmainInterface.creatGoldRecharge();
        }
    }
    //关闭详情
    public void closeDetailsButtonInit()
    {
        buyDetailsBool(false);
    }
    //发送购买物品
    public void sendBuyItem(int buyId)
    {
        // Sends the goods ID as infoId in an item.buyItem command, with buyItemBreak as the reply
        // handler.
        JsonCommand jsonCommand = new JsonCommand("item.buyItem");
        jsonCommand.appendParam("infoId", buyId);
        GameAuxiliary.sendDataWait(jsonCommand, buyItemBreak);
    }
    /**后端反回 true没有*/
    public bool buyItemBreak(ReceiveData data)
    {
        data.isSuccess();
        // Only the response's success flag is returned; nothing in this view changes on the reply.
        return data.isSuccess();
    }

    //设置详情
    public void setDetailsInit(int itemId)
    {
        // Looks up the goods row by the selected ID and fills the name and description labels from
        // it.
        var itCq_info_shop_goods = GameData.getInstance.getTableByID<cq_info_shop_goods>(TABLE_NAME.cq_info_shop_goods, itemId);
        int[] types = UtilTools.splitInts(itCq_info_shop_goods.Price, '#');

        detaailsname.text = itCq_info_shop_goods.Name;
        dattailsDesc.text = itCq_info_shop_goods.Desc;
    }
}
