/*
 * Manages the player's stall, a list of priced goods held in CQGameVariable.stallBoothDataList and
 * keyed by each good's Id. putawayStall, alterStall and amendStall change that list, redraw the
 * rows with setShopItem, close the edit panel and update the bag panel. Whether the server is told
 * depends on CQGameVariable.myStallStateType. In stallState_Not, changes stay local until
 * confirmStall sends the whole list with item.confirmStall, whose successful reply moves the state
 * to stallState_Und. In stallState_Und, each change resends the full list with item.stallAmend.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

//摆摊设置界面
public class stallSettingCon : MonoBehaviour {

    //购买id
    public int buyId = 0;
    /// <summary>
    /// Pool of row objects; rows are reused by index and only ever hidden, never removed.
    /// </summary>
    public List<GameObject> itShopItemList = new List<GameObject>();
    public GameObject itSingShopParent;

    //摆摊修改界面
    public GameObject shelvesAmendStall;

    public Button confirmStallButton;

    public Button cancelStallButton;



    private void Awake()
    {
        confirmStallButton.onClick.AddListener(confirmStall);

        // The cancel button and the optional close button both run abolishStall.
        cancelStallButton.onClick.AddListener(abolishStall);

        //关闭当前按钮
        if(guanbiButton != null)
        guanbiButton.onClick.AddListener(abolishStall);
    }

    private void OnEnable()
    {
        // Each enable starts with the edit panel hidden and the rows redrawn from the shared list.
        shelvesAmendStallBoll(false);
        setShopItem();
        // The stall's bag opens its goods in the stall mode.
        CQGameVariable.itPropDetailsEnumType = propDetailsEnumType.stallUpPack;
        if(this.gameObject.transform.Find("independCommonBackPack").gameObject != null)
        {
            this.gameObject.transform.Find("independCommonBackPack").gameObject.SetActive(true);
        }
        
    }

    #region turn off auxiliary requirements
    public void setBoothDataList()
    {
        // For example, "12#4#100|15#2#30" becomes two entries: Id 12 at 100 in type 4, and Id 15
        // at 30 in type 2.
        if (CQGameVariable._cqRoleBase.myRoleStallData.Stall)
        {
            if (CQGameVariable._cqRoleBase.myRoleStallData.StallStr != "")
            {
                //id,currency_type,currency_num;
                foreach (string str in UtilTools.splitStrs( CQGameVariable._cqRoleBase.myRoleStallData.StallStr,'|'))
                {
                    int[] itReqs = UtilTools.splitInts(str, '#');

                    stallBoothData stBool = new stallBoothData();
                    stBool.Id = itReqs[0];
                    stBool.CurrencyType = itReqs[1];
                    stBool.CurrencyNum = itReqs[2];
                    stBool.StallPackData = UtilJsonData.getProp(stBool.Id);
                    // Entries are added with Add rather than through addStallBoothData, so the
                    // list is expected not to hold these Ids already.
                    CQGameVariable.stallBoothDataList.Add(stBool.Id, stBool);
                }
            }
        }
        else
        {
            // When the role has no stall, the shared list is emptied and all rows are hidden.
            clearData();
        }
    }
    #endregion

    public void clearData()
    {
        CQGameVariable.stallBoothDataList.Clear();
        for (int i = 0; i < itShopItemList.Count; i++)
        {
            itShopItemList[i].SetActive(false);
        }
    }

    //设在摆摊列表
    public void setShopItem()
    {
        // All rows are hidden first and one is then shown per entry, so the rows shown match the
        // list.
        buyId = 0;
        //先去调用列表条的数量
        for (int i = 0; i < itShopItemList.Count; i++)
        {
            itShopItemList[i].SetActive(false);
        }
        int index = 0;
        //在根据属性列表，进行创建和赋值
        foreach (stallBoothData it in CQGameVariable.stallBoothDataList.Values)
        {
            //获取的列表数量小于等于调用列表条时，直接
            GameObject itGo = null;
            if (index < itShopItemList.Count)
            {
                itGo = itShopItemList[index];
            }
            else
            {
                //创建物品列表条
                itGo = GameAuxiliary.getPrefab("Global/ui/stall/stalllSettingShopItem");
                itShopItemList.Add(itGo);
            }
            index++;
            itGo.SetActive(true);
            RectTransform rect = itSingShopParent.GetComponent<RectTransform>();
            // Every shown row is re-parented and rescaled, reused ones included, so new prefabs
            // and pooled rows end up under the same parent at unit scale.
            itGo.transform.SetParent(rect);
            itGo.transform.localScale = new Vector3(1f, 1f, 1f);
            //依次添加到面板上
            stalllSettingShopItemCon thisSingIn = itGo.GetComponent<stalllSettingShopItemCon>();
            if (thisSingIn != null)
            {
                thisSingIn.init(it);
            }
        }
    }

    //上架
    public void putawayStall(stallBoothData addData)
    {
        Log.log(CQGameVariable.stallBoothDataList.Count + "要发送的物品字符串" + setItemStr());

        //必须要等于10以下时，才能添加道具进去
        if (CQGameVariable.stallBoothDataList.Count < 10)
        {
            // The cap of 10 counts entries before adding; with 10 already listed, nothing is added
            // and only the edit panel closes.
            addStallBoothData(addData);
            setShopItem();
            //关闭摆摊单个界面
            shelvesAmendStallBoll(false);
            independCommonBackPack goodsPackList = FindObjectOfType<independCommonBackPack>();
            if (goodsPackList != null)
            {
                // The whole stack, by its Num, is taken out of the bag view, and amendStall puts
                // it back.
                goodsPackList.temporaryRemPackGoods(addData.StallPackData,addData.StallPackData.Num);
                goodsPackList.pagingPack();
            }

            //添加之后判断是不是已经摆摊
            
            if (CQGameVariable.myStallStateType != stallStateType.stallState_Not)
            {
                //不等于无才能真正意义上修改和摆摊
                if (CQGameVariable.myStallStateType == stallStateType.stallState_Und)
                {
                    //直接发送
                    if (setItemStr() != "")
                    {
                        // Only an open stall (stallState_Und) is told of the change; in
                        // stallState_Not the list waits for confirmStall.
                        sendStallAmend(setItemStr());
                    } 

                    Log.log(CQGameVariable.stallBoothDataList.Count + "要发送的物品字符串" + setItemStr());
                }
            }
        }
        else
        {
            shelvesAmendStallBoll(false);
        }
    }
    //修改
    public void alterStall(stallBoothData setData)
    {

        // The entry with the same Id is replaced, so a price change keeps the list size.
        addStallBoothData(setData);
        setShopItem();

        shelvesAmendStallBoll(false);

        if (CQGameVariable.myStallStateType != stallStateType.stallState_Not)
        {
            //不等于无才能真正意义上修改和摆摊
            if (CQGameVariable.myStallStateType == stallStateType.stallState_Und)
            {
                //直接发送
                if (setItemStr() != "")
                {
                    sendStallAmend(setItemStr());
                }
            }
        }
    }
    //下架
    public void amendStall(stallBoothData setData)
    {
        // Removing an Id that is not listed changes nothing, but the good is still returned to the
        // bag below. In stallState_Und the remaining list is sent even when empty, unlike put-away
        // and alter, which skip an empty item string.
        delStallboothData(setData);

        setShopItem();
        shelvesAmendStallBoll(false);

        //除去物品的摆摊信息
        independCommonBackPack goodsPackList = FindObjectOfType<independCommonBackPack>();
        if (goodsPackList != null)
        {
            goodsPackList.temporaryAddPackGoods(setData.StallPackData);
            goodsPackList.pagingPack();
        }

        //添加之后判断是不是已经摆摊
        if (CQGameVariable.myStallStateType != stallStateType.stallState_Not)
        {
            //不等于无才能真正意义上修改和摆摊
            if (CQGameVariable.myStallStateType == stallStateType.stallState_Und)
            {
                //直接发送
                sendstallOutItem(setItemStr());
            }
        }
    }

    //开始摆摊按钮
    void confirmStall()
    {
        //播放音乐
        BriraTroHelper.instance.PlaySound(1);

        //确认摆摊时一定为空   然后发送消息
        if(CQGameVariable.myStallStateType == stallStateType.stallState_Not)
        {
            // A stall can be opened only from the closed state with at least one good listed; the
            // state changes only when the server confirms.
            if(setItemStr() != "")
            {
               sendConfirmStall(setItemStr());
            }
        }
    }

    //取消摆摊按钮 + 关闭当前按钮
    void abolishStall()
    {
        //播放音乐
        BriraTroHelper.instance.PlaySound(1);

        //点击取消摆摊，  判断是否是在摆摊中
        if(CQGameVariable.myStallStateType == stallStateType.stallState_Not)
        {
            //点击界面中的取消按钮  单纯取消界面
            clearData();
            // In stallState_Not, cancelling only empties the list and hides the panel. In
            // stallState_Und, the state is reset before the reply, so the panel acts as closed
            // even if item.endStall fails; on success sendEndStallbreak also clears the list.
            closeButton(false);
        }
        else if(CQGameVariable.myStallStateType == stallStateType.stallState_Und)
        {
            //点击界面中的取消按钮  发出取消摊位信息
            //当前状态设置初始态
            CQGameVariable.myStallStateType = stallStateType.stallState_Not;
            //关闭
            closeButton(false);
            //发送关闭摊位的请求
            sendEndStall();
        }
    }

    /// <summary>
    /// 加摊位数据
    /// </summary>
    public void addStallBoothData(stallBoothData itData)
    {
        // Keyed by Id, so a second entry for the same good overwrites the first.
        if (CQGameVariable.stallBoothDataList.ContainsKey(itData.Id))
        {
            CQGameVariable.stallBoothDataList[itData.Id] = itData;
        }
        else
        {
            CQGameVariable.stallBoothDataList.Add(itData.Id, itData);
        }
    }

    /// <summary>
    /// 删摊位数据
    /// </summary>
    public void delStallboothData(stallBoothData itData)
    {
        if (CQGameVariable.stallBoothDataList.ContainsKey(itData.Id))
        {
            CQGameVariable.stallBoothDataList.Remove(itData.Id);
        }
    }

    //添加新的摆摊
    public void addStall(CQPackData itItemId,propDetailsEnumType openType)
    {
        Log.log("添加新的摆摊");
        shelvesAmendStallBoll(true);
        // The edit panel is activated first because FindObjectOfType only finds active objects.
        shelvesAmendStallCon itShelvesAmend = FindObjectOfType<shelvesAmendStallCon>();
        if (itShelvesAmend != null)
        {
            itShelvesAmend.init(itItemId, stallOperationType.stallOperation_putaway);
        }
    }

    //设置摆摊物品为字符串
    public string setItemStr()
    {
        Log.log("---------获取要发送的装备物品 字符串");

        string idAmount = "";
        int coueIndex = 0;
        // Builds Id#CurrencyType#CurrencyNum for each entry, joined by '|' in the list's
        // enumeration order; an empty list gives an empty string.
        foreach (stallBoothData it in CQGameVariable.stallBoothDataList.Values)
        {
            if(coueIndex == 0)
            {
                string str = it.Id.ToString() + "#" + it.CurrencyType.ToString() + "#" + it.CurrencyNum.ToString();
                idAmount += str;
                Log.log("000获取要发送的装备物品 字符串" + str);
            }
            else
            {
                string str = "|" + it.Id.ToString() + "#" + it.CurrencyType.ToString() + "#" + it.CurrencyNum.ToString();
                idAmount += str;
                Log.log("111获取要发送的装备物品 字符串" + str);
            }
            coueIndex++;
        }
        return idAmount;
    }

    //开始摆摊按钮
    public void sendConfirmStall(string itemStr)
    {
        JsonCommand cmd = new JsonCommand("item.confirmStall");
        cmd.appendParam("item", itemStr);
        GameAuxiliary.sendDataWait(cmd, sendConfirmStallBreak);
    }
    //开始摆摊按钮
    public bool sendConfirmStallBreak(ReceiveData data)
    {
        bool success = data.isSuccess();

        if (success)
        {
            Log.log("摆摊成功");
            // This reply is the only place the state becomes stallState_Und, which turns on the
            // sending of later changes.
            CQGameVariable.myStallStateType = stallStateType.stallState_Und;
            UGUIUtilTips.showTips("摆摊成功", true);
        }

        return success;
    }
    //取消摆摊
    public void sendEndStall()
    {
        JsonCommand cmd = new JsonCommand("item.endStall");
        GameAuxiliary.sendDataWait(cmd, sendEndStallbreak);
    }
    public bool sendEndStallbreak(ReceiveData data)
    {
        bool success = data.isSuccess();

        if (success)
        {
            clearData();
            CQGameVariable.myStallStateType = stallStateType.stallState_Not;
            closeButton(false);
        }

        return success;
    }
    //摆摊上架时修改
    public void sendStallAmend(string itemStr)
    {
        JsonCommand cmd = new JsonCommand("item.stallAmend");
        cmd.appendParam("item", itemStr);
        GameAuxiliary.sendDataWait(cmd, sendStallAmendbreak);
    }

    public bool sendStallAmendbreak(ReceiveData data)
    {
        bool success = data.isSuccess();
        return success;
    }
    //摆摊下架时修改
    public void sendstallOutItem(string itemStr)
    {
        // Uses the same item.stallAmend command as sendStallAmend, with its own reply handler.
        JsonCommand cmd = new JsonCommand("item.stallAmend");
        cmd.appendParam("item", itemStr);
        GameAuxiliary.sendDataWait(cmd, sendstallOutItebreak);
    }

    public bool sendstallOutItebreak(ReceiveData data)
    {
        bool success = data.isSuccess();
        return success;
    }
    //界被顶或正常退出
    public void sendStallMessage()
    {
        JsonCommand cmd = new JsonCommand("item.endStall");
        // Sends item.endStall with the role id; its reply changes no local state.
        cmd.appendParam("id", CQGameVariable._cqRoleBase.id);
        GameAuxiliary.sendDataWait(cmd, sendStallMessagebreak);
    }
    public bool sendStallMessagebreak(ReceiveData data)
    {
        bool success = data.isSuccess();
        return success;
    }

    //修改摆摊
    public void shelvesAmendStallBoll(bool isShow)
    {

        shelvesAmendStall.SetActive(isShow);
    }


    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="isShow"></param>
    public void closeButton(bool isShow)
    {
        if (this.gameObject != null)
        {
            // Shows or hides the whole settings panel; abolishStall and the end-stall reply call
            // it with false.
            this.gameObject.SetActive(isShow);
        }
    }

    //关闭该界面的按钮
    public Button guanbiButton;
}
