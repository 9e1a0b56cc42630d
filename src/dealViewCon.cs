/*
 * Drives the two-player trade window. On enable it clears both sides, hides the slot objects and
 * shows both names. Our offer is kept in onOurDic, and packGoodsDic tracks what is left in the
 * bag. Every add or remove resends the whole offer through role.putGoods and redraws our slots.
 * Currency goes separately through role.putCoin. Confirm resends the strings last sent. The
 * partner's goods and coins arrive as strings, and sendChar posts them to chat when
 * closeTradeRceBreak runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
using UnityEngine.Events;

public class dealViewCon : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance; it is reset to false each time the window is
    /// enabled.
    /// </summary>
    public static bool dragItem = false;
    public List<GameObject> itemGameList;
    public List<GameObject> oppesiteGoodsList;
    public List<GameObject> onOurGoodsList;
    public GameObject oppositeGoodItems;
    public GameObject onOurGoodsItems;
    public Button confirmTradeButton;
    public Button cancelTransactionButton;
    public InputField moneyInput_1;
    public InputField moneyInput_2;
    /// <summary>
    /// Filled with every bag prop by setItemList.
    /// </summary>
    public List<CQPackData> dataList = new List<CQPackData>();
    public Dictionary<int, CQPackData> oppesiteDic = new Dictionary<int, CQPackData>();
    /// <summary>
    /// Our offered items, keyed by item Id. Each value is a separate record whose Num is the amount
    /// offered. addOnOurData adds new items only while fewer than 12 are held.
    /// </summary>
    public Dictionary<int, CQPackData> onOurDic = new Dictionary<int, CQPackData>();
    public int moneyNum_1 = 0;
    public int moneyNum_2 = 0;
    /// <summary>
    /// Bag contents as this window sees them, keyed by Id. Edited entries are first replaced with
    /// the result of copyPackData before their Num changes.
    /// </summary>
    public Dictionary<int, CQPackData> packGoodsDic = new Dictionary<int, CQPackData>();
    /// <summary>
    /// Partner's last goods string, kept so sendChar can report it after the trade closes.
    /// </summary>
    private string oppsiteGoodsStr = "";
    public Text oppositeMoney_1;
    public Text oppositeMoney_2;
    /// <summary>
    /// Partner's last coin string; sendChar skips the coin lines while this is empty.
    /// </summary>
    private string oppositeMoneyStr = "";
    /// <summary>
    /// Goods string last built by sendPutGoods; sendConfirmTrade sends it as strMsg.
    /// </summary>
    private string goldsStr = "";
    /// <summary>
    /// Coin string last built by sendPutCoin; it stays empty until an amount is committed after
    /// enabling.
    /// </summary>
    private string curSre = "";
    public Image confirmShade;
    public Image confirmShade_2;
    public Text otherName;
    public Text myName;

    /// <summary>
    /// Listeners are added once per component. onEndEdit fires when the player finishes editing a
    /// field.
    /// </summary>
    void Awake()
    {
        this.confirmTradeButton.onClick.AddListener(confirmTradeButtonInit);
        this.cancelTransactionButton.onClick.AddListener(cancelTransactionButtonInit);
        this.moneyInput_1.onEndEdit.AddListener(delegate { putMoney_1(); });
        this.moneyInput_2.onEndEdit.AddListener(delegate { putMoney_2(); });
    }

    public void cilverButtonInit()
    {
    }

    void OnEnable()
    {
        dragItem = false;
        // The bag of the trade view opens its goods in the trade mode.
        CQGameVariable.itPropDetailsEnumType = propDetailsEnumType.dalGoodPack;
        // State is cleared before slots are hidden and names are read. init indexes playerDic by
        // beingDealId and throws KeyNotFoundException if the partner is not in it.
        emeryInit();
        chushihua();
        init();
    }

    public void init()
    {
        otherName.text = CQGameVariable.playerDic[CQGameVariable.beingDealId].roleName;
        myName.text = CQGameVariable._cqRoleBase.roleName;
        this.setMoneyNum();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void chushihua()
    {
        // Slot objects are hidden, not destroyed, so the goods setters can reuse them.
        for (int i = 0; i < oppesiteGoodsList.Count; i++)
        {
            oppesiteGoodsList[i].SetActive(false);
        }
        for (int i = 0; i < onOurGoodsList.Count; i++)
        {
            onOurGoodsList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Hides both confirm shades, zeroes both amounts and texts, and re-enables the inputs.
    /// </summary>
    public void emeryInit()
    {
        confirmShadeIsShow(false, false);
        oppesiteDic.Clear();
        onOurDic.Clear();
        packGoodsDic.Clear();
        goldsStr = "";
        curSre = "";
        moneyNum_1 = 0;
        moneyNum_2 = 0;
        moneyInput_1.text = "";
        moneyInput_2.text = "";
        oppositeMoney_1.text = "0";
        oppositeMoney_2.text = "0";
        oppositeMoneyStr = "";
        oppsiteGoodsStr = "";
        inputTextBool(true);
    }

    /// <summary>
    /// 设置金币
    /// </summary>
    private void setMoneyNum()
    {
    }

    /// <summary>
    /// Rebuilds dataList and packGoodsDic from every entry in CQGameVariable.PropDatas, then asks
    /// an open commonBackPack to refresh.
    /// </summary>
    public void setItemList()
    {
        Log.log("处理背包道具数据");
        if (this.packGoodsDic != null)
        {
            this.dataList.Clear();
            this.packGoodsDic.Clear();
        }
        foreach (CQPackData item in CQGameVariable.PropDatas.Values)
        {
            this.dataList.Add(item);
            this.packGoodsDic.Add(item.Id, item);
        }
        this.setGoodsItem();
    }

    public void setGoodsItem()
    {
    
        // Does nothing when no commonBackPack is active.
        commonBackPackCon con = FindObjectOfType<commonBackPackCon>();
        if(con!= null)
        {
            con.commadBraek();
        }
    }

    /// <summary>
    /// 生成预制体
    /// </summary>
    public void setParfabData()
    {
        // Every slot is hidden first, then slots are filled in packGoodsDic order, matched by
        // position, each in dalGoodPack mode.
        for (int i = 0; i < itemGameList.Count; i++)
        {
            propDalitemCon cqPackData = itemGameList[i].GetComponent<propDalitemCon>();
            if (cqPackData != null)
            {
                cqPackData.setDataView(false);
            }
        }
        int index = 0;
        foreach (CQPackData data in this.packGoodsDic.Values)
        {
            if (this.itemGameList != null && this.itemGameList.Count > 0)
            {
                propDalitemCon cqPackData = itemGameList[index].GetComponent<propDalitemCon>();
                if (cqPackData != null)
                {
                    cqPackData.setDataView(true);
                    cqPackData.init(data, propDetailsEnumType.dalGoodPack);
                    Log.log("物品id" + data.Id + "物品num"+data.Num);
                }
            }
            index++;
        }
    }

    /// <summary>
    /// 初始化对面交易物品字符串
    /// </summary>
    /// <param name="items"></param>
    public void setOppsiteGoods(string items)
    {
        // Stored so sendChar can list the items received after the trade closes.
        this.oppsiteGoodsStr = items;
        setOppositeGoods(items);
    }

    /// <summary>
    /// 添加物品到我方
    /// </summary>
    /// <param name="it"></param>
    public void addOnOurData(CQPackData it,int itNum)
    {
        // The offer is locked once either side has confirmed; only a tip is shown.
        if (CQGameVariable.myDealStateType == dealStateType.dealMyConfirm)
        {
            UGUIUtilTips.showTips("点击交易不能更改物品");
            return;
        }
        else if (CQGameVariable.myDealStateType == dealStateType.dealThereConfirm)
        {
            UGUIUtilTips.showTips("对方点击交易不能更改物品");
            return;
        }
        // New items are added only while fewer than 12 are offered.
        if (this.onOurDic.Values.Count < 12)
        {
            // itNum replaces the offered amount rather than adding to it, so it is the total
            // offered for that item.
            if (this.onOurDic.ContainsKey(it.Id))
            {
                this.onOurDic[it.Id].Num = itNum;
            }
            else
            {
                // A new record is used so that the offered Num does not change the caller's
                // object.
                CQPackData newData = new CQPackData();
                newData.Id = it.Id;
                newData.DataID = it.DataID;
                newData.OtherAtt = it.OtherAtt;
                newData.Bind = it.Bind;
                newData.Place = it.Place;
                newData.Num = itNum;
                this.onOurDic.Add(newData.Id, newData);

            }
			if(packGoodsDic.ContainsKey(it.Id)){
				// Example: the bag holds 10 of Id 7. Offering 4 leaves 6 in the bag; offering 10
				// removes the entry.
				if (packGoodsDic[it.Id].Num > itNum)
				{
					packGoodsDic[it.Id] = independCommonBackPack.copyPackData(packGoodsDic[it.Id]);
					packGoodsDic[it.Id].Num -= itNum;
				}
				else
				{
					packGoodsDic.Remove (it.Id);
				}
			}
            // The server gets the full new offer before our slots are redrawn.
            this.sendPutGoods(CQGameVariable.beingDealId);
            this.setOnOurGoods();
        }
        independCommonBackPack commonBackPack = FindObjectOfType<independCommonBackPack>();
        if (commonBackPack != null)
        {
            commonBackPack.temporaryRemPackGoods(it,itNum);
            commonBackPack.pagingPack();
        }
    }

    /// <summary>
    /// 从我方删除物品
    /// </summary>
    /// <param name="it"></param>
    public void delOnoutData(CQPackData it)
    {
        // Same lock as addOnOurData.
        if (CQGameVariable.myDealStateType == dealStateType.dealMyConfirm)
        {
            UGUIUtilTips.showTips("点击交易不能更改物品");
            return;
        }
        else if (CQGameVariable.myDealStateType == dealStateType.dealThereConfirm)
        {
            UGUIUtilTips.showTips("对方点击交易不能更改物品");
            return;
        }
        // The whole entry leaves the offer.
        if (this.onOurDic.ContainsKey(it.Id))
        {
            this.onOurDic.Remove(it.Id);
        }
        // it.Num goes back to the bag. Example: the bag shows 6 and it.Num is 4, so it becomes 10.
        // If the bag has no entry for that Id, it itself is added.
        if (packGoodsDic.ContainsKey(it.Id))
        {
            packGoodsDic[it.Id] = independCommonBackPack.copyPackData(packGoodsDic[it.Id]);
            packGoodsDic[it.Id].Num += it.Num;
        }
        else
        {
            packGoodsDic.Add(it.Id, it);
        }
        independCommonBackPack commonBackPack = FindObjectOfType<independCommonBackPack>();
        if (commonBackPack != null)
        {
            commonBackPack.temporaryAddPackGoods(it);
            commonBackPack.pagingPack();
        }
        this.sendPutGoods(CQGameVariable.beingDealId);
        this.setOnOurGoods();
    }

    /// <summary>
    /// 生成对方交易物品
    /// </summary>
    public void setOppositeGoods(string items)
    {
        // Slots are pooled. Existing ones are reused by position, a prefab is created for each
        // extra entry and kept in the list, and every '|' entry is passed raw to init_2.
        Log.log("交易物品字符串" + items);
        for (int i = 0; i < oppesiteGoodsList.Count; i++)
        {
            oppesiteGoodsList[i].SetActive(false);
        }
        int index = 0;
        foreach (string it in UtilTools.splitStrs(items, '|'))
        {
            GameObject itemgameGod = null;
            if (index < this.oppesiteGoodsList.Count)
            {
                itemgameGod = oppesiteGoodsList[index];
            }
            else
            {
                itemgameGod = GameAuxiliary.getPrefab("Global/ui/deal/propDalitem");
                oppesiteGoodsList.Add(itemgameGod);
            }
            index++;
            itemgameGod.SetActive(true);
            RectTransform rect = this.oppositeGoodItems.GetComponent<RectTransform>();
            itemgameGod.transform.SetParent(rect);
            // SetParent keeps world scale by default, so the local scale is reset to 1.
            itemgameGod.transform.localScale = new Vector3(1, 1, 1);
            propDalitemCon cqPackData = itemgameGod.GetComponent<propDalitemCon>();
            if (cqPackData != null)
            {

                cqPackData.setDataView(true);
                cqPackData.init_2(it,propDetailsEnumType.dalGoodOppsite);

            }
        }

    }
    /// <summary>
    /// 生成我方物品
    /// </summary>
    public void setOnOurGoods()
    {
        // The backpack is refreshed first, then our slots are rebuilt from onOurDic with the same
        // pooling.
        this.setGoodsItem();
        
        Log.log("生成我方交易物品");
        for (int i = 0; i < onOurGoodsList.Count; i++)
        {
            onOurGoodsList[i].SetActive(false);
        }
        int index = 0;
        foreach (CQPackData it in this.onOurDic.Values)
        {
            GameObject itemgameGod  = null;
            if (index < this.onOurGoodsList.Count)
            {
                itemgameGod = onOurGoodsList[index];
            }
            else
            {
                itemgameGod = GameAuxiliary.getPrefab("Global/ui/deal/propDalitem");
                onOurGoodsList.Add(itemgameGod);
            }
            index++;
            itemgameGod.SetActive(true);
            RectTransform rect = this.onOurGoodsItems.GetComponent<RectTransform>();
            itemgameGod.transform.SetParent(rect);
            itemgameGod.transform.localScale = new Vector3(1, 1, 1);
            propDalitemCon cqPackData = itemgameGod.GetComponent<propDalitemCon>();
            if (cqPackData != null)
            {
                cqPackData.setDataView(true);
                cqPackData.init(it,propDetailsEnumType.dalGoodOnOur);
            }
        }
    }

   /// <summary>
   /// 发送交易物品
   /// </summary>
    public void sendPutGoods(int otherId)//1#1#800000|1#1#800001
    {

        // Each entry is Id#Num#DataID, with '|' before every entry except the first. A single item
        // with Id 5, Num 3 and DataID 900 gives "5#3#900", and an empty offer sends "".
        string sendPropStr = "";
        int z = 0;
        foreach (CQPackData data in this.onOurDic.Values)
        {
            if (z == 0)
            {
                string goodsStr = data.Id.ToString() + "#" + data.Num.ToString() + "#" + data.DataID.ToString();
                sendPropStr += goodsStr;
            }
            else
            {
                string goodsStr = "|" + data.Id.ToString() + "#" + data.Num.ToString() + "#" + data.DataID.ToString();
                sendPropStr += goodsStr;
            }
            z++;
        }
        JsonCommand command = new JsonCommand("role.putGoods");
        command.appendParam("otherId", otherId);
        command.appendParam("strMsg", sendPropStr);
        // Stored before any reply arrives, so confirm uses the string last sent whatever the
        // outcome.
        goldsStr = sendPropStr;
        GameAuxiliary.sendDataWait(command, sendPutGoodsBreak);

    }

    /// <summary>
    /// Only returns the success flag; the UI is not changed.
    /// </summary>
    public bool sendPutGoodsBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
        }
        else
        {
        }
        return data.isSuccess();
    }

    //存放金币1
    public void putMoney_1()
    {
        Log.log("完成金额1");
        // Empty input is ignored. Non-numeric text makes int.Parse throw. Amounts above the
        // current balance reset the field to "0" and withdraw any amount already offered.
        if (this.moneyInput_1.text != "")
        {
            if (int.Parse(this.moneyInput_1.text) <= UtilJsonData.getCqCurrency(cqCurrency.gold))
            {
                this.moneyNum_1 = int.Parse(this.moneyInput_1.text);
                this.sendPutCoin();
                setMoneyNum();
            }
            else
            {
                moneyInput_1.text = "0";
                if (this.moneyNum_1 != 0)
                {
                    this.moneyNum_1 = 0;
                    this.sendPutCoin();
                }
            }
        }
    }
    //存放金币2
    public void putMoney_2()
    {
        Log.log("完成金额2");
        // Same rules as putMoney_1, but checked against the diamond balance. setMoneyNum has an
        // empty body.
        if (this.moneyInput_2.text != "")
        {
            if (int.Parse(this.moneyInput_2.text) <= UtilJsonData.getCqCurrency(cqCurrency.diamond))
            {
                this.moneyNum_2 = int.Parse(this.moneyInput_2.text);
                this.sendPutCoin();
                setMoneyNum();
            }
            else
            {
                moneyInput_2.text = "0";
                if (this.moneyNum_2 != 0)
                {
                    this.moneyNum_2 = 0;
                    this.sendPutCoin();
                }
            }
        }
        setMoneyNum();
    }

    /// <summary>
    /// 发送存放金币
    /// </summary>
    public void sendPutCoin()//coinMsg:1#56|2#78
    {
        JsonCommand command = new JsonCommand("role.putCoin");
        command.appendParam("otherId", CQGameVariable.beingDealId);
        // Both currencies are always sent as code#amount using the enum values. For example, gold
        // 56 and diamond 0 send both, with 0 for diamond.
        string sendCurreStr = ((int)cqCurrency.gold).ToString() + "#" + this.moneyNum_1.ToString() + "|" + ((int)cqCurrency.diamond).ToString() + "#" + this.moneyNum_2.ToString();
        command.appendParam("coinMsg", sendCurreStr);
        curSre = sendCurreStr;
        GameAuxiliary.sendDataWait(command, sendPutCoinBreak);
    }
    public bool sendPutCoinBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {

        }
        else
        {
        }
        return data.isSuccess();
    }

    //设置对方金币
    public void setOppositeMoney(string moneyStr)
    {
        oppositeMoneyStr = moneyStr;
        // The amount is the second '#' field of each of the first two '|' parts. The first part
        // goes to the gold text and the second to the diamond text, so "1#30|2#0" shows 30 and 0.
        string[] oppositeMoneyArray = UtilTools.splitStrs(moneyStr, '|');
        if (oppositeMoneyArray[0] != null)
        {
            int[] str = UtilTools.splitInts(oppositeMoneyArray[0], '#');
            this.oppositeMoney_1.text = str[1].ToString();
        }
        if (oppositeMoneyArray[1] != null)
        {
            int[] str = UtilTools.splitInts(oppositeMoneyArray[1], '#');
            this.oppositeMoney_2.text = str[1].ToString();
        }
    }

    /// <summary>
    /// 点击确认交易
    /// </summary>
    public void confirmTradeButtonInit()
    {
        // The goods and coin strings last sent are reused, not rebuilt from the current
        // dictionaries.
        sendConfirmTrade(CQGameVariable.beingDealId);
    }
    public void sendConfirmTrade(int otherId)//otherId:#coinMsg:1#56|2#78#strMsg:1#1#800000|1#1#800001
    {
        JsonCommand command = new JsonCommand("role.confirmTrade");
        command.appendParam("otherId", otherId);
        command.appendParam("coinMsg", curSre);
        command.appendParam("strMsg", goldsStr);
        GameAuxiliary.sendDataWait(command, sendConfirmTradeBreak);
    }
    public bool sendConfirmTradeBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("我方点击确认交易");
            // On success both shades are shown and the inputs are locked, the same as when the
            // partner confirms.
            confirmShadeIsShow(true, true);
            inputTextBool(false);
        }
        else
        {
        }
        return data.isSuccess();
    }

    /// <summary>
    /// Called when the partner confirms; shows both shades and locks the inputs.
    /// </summary>
    public void oppositeConfirmShade()
    {
        UGUIUtilTips.showTips("对方点击确定");
        confirmShadeIsShow(true, true);
        inputTextBool(false);
    }

    /// <summary>
    /// 点击取消交易
    /// </summary>
    public void cancelTransactionButtonInit()
    {
        sendCancelTransaction();
        Log.log("取消交易按钮");
    }

    /// <summary>
    /// 背包的数据转换成物品的信息
    /// </summary>
    public void sendChar()
    {
        // Each goods entry is Id#Num#DataID. The name and quality come from the cq_info_stditems
        // row for the third field. Zero counts are skipped, and "x" plus the count is added only
        // when the count exceeds 1.
        foreach (string it in UtilTools.splitStrs(oppsiteGoodsStr, '|'))
        {
            int[] str = UtilTools.splitInts(it, '#');
            int sum = str[1];
            cq_info_stditems cq_Info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, str[2]);
            if (sum != 0)
            {
                if (sum == 1)
                {
                    CQGameSet.addSysTemChat("交易获得" + GameColor.getQualityColorsUGUIStringLable((colorType)cq_Info_stditems.Quality, cq_Info_stditems.Name));
                }
                else
                {
                    CQGameSet.addSysTemChat("交易获得" + GameColor.getQualityColorsUGUIStringLable((colorType)cq_Info_stditems.Quality, cq_Info_stditems.Name) + "x" + sum.ToString());
                }
            }

        }
        string[] str1 = UtilTools.splitStrs(oppositeMoneyStr, '|');
        // Coin lines are posted only if a coin string was received. A zero amount is not posted.
        if (oppositeMoneyStr != "")
        {
            if (str1[0] != null)
            {
                int[] str2 = UtilTools.splitInts(str1[0], '#');
                if (str2[1] != 0)
                {
                    CQGameSet.addSysTemChat("通过交易获得金币" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "x" + str2[1].ToString()));
                }
            }
            if (str1[1] != null)
            {
                int[] str2 = UtilTools.splitInts(str1[1], '#');
                if (str2[1] != 0)
                {
                    CQGameSet.addSysTemChat("通过交易获得元宝" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "x" + str2[1].ToString()));
                }
            }
        }


    }
    /// <summary>
    /// 发送取消交易
    /// </summary>
    public void sendCancelTransaction()
    {
        // The window is hidden before the request is sent; a successful reply hides it again.
        this.gameObject.SetActive(false);
        UGUIUtilTips.showTips("取消交易");
        JsonCommand command = new JsonCommand("role.cancelTrade");
        command.appendParam("otherId", CQGameVariable.beingDealId);
        GameAuxiliary.sendDataWait(command, sendCancelTransactionBreak);
    }
    public bool sendCancelTransactionBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            this.gameObject.SetActive(false);
        }
        else
        {

        }
        return data.isSuccess();
    }

    /// <summary>
    /// 放回到背包
    /// </summary>
    public void sendGetAllItem()
    {
        // Sends role.getAllItem with no parameters; the reply only returns success.
        JsonCommand command = new JsonCommand("role.getAllItem");
        GameAuxiliary.sendDataWait(command, sendGetAllItemBreak);
    }
    public bool sendGetAllItemBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
        }
        else
        {
        }
        return data.isSuccess();
    }

    /// <summary>
    /// 对方取消
    /// </summary>
    public void oppositeCancelTransaction()
    {
        // Closes the window without sending anything.
        this.gameObject.SetActive(false);
        UGUIUtilTips.showTips("对方取消交易");
    }

    public void closeTradeRceBreak()
    {
        UGUIUtilTips.showTips("交易完成");
        // The chat summary is built from the partner strings before the window hides.
        this.sendChar();
        this.gameObject.SetActive(false);
    }



    /// <summary>
    /// 是否显示确认交易
    /// </summary>
    public void confirmShadeIsShow(bool isShow, bool isShow_2)
    {
        confirmShade.gameObject.SetActive(isShow);
        confirmShade_2.gameObject.SetActive(isShow_2);
    }

    /// <summary>
    /// 控制输入栏
    /// </summary>
    /// <param name="isShow"></param>
    public void inputTextBool(bool isShow)
    {
        // Turning off the InputField components stops editing but leaves the fields visible.
        moneyInput_1.enabled = isShow;
        moneyInput_2.enabled = isShow;
    }
}
