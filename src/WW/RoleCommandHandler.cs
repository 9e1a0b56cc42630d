/*
 * Applies server replies for a game client to shared client state and to scene objects. Each
 * public method of RoleCommandHandler takes one JsonReceiveData, changes nothing unless
 * isSuccess() is true, and returns that same flag to its caller. Most handlers read named nodes
 * from receiveData.Data through UtilJson and pass them on to UtilJsonData or UtilJsonCommandData,
 * or they write static fields of CQGameVariable and GameVariable. The trade handlers share
 * CQGameVariable.myDealStateType as a small state machine, and the next step depends on which
 * reply arrives first. The map handlers keep playerDic, monsterDic and petDic in step with the
 * GameObjects they create or destroy, and they rely on the _cqRoleBase that roleLogin builds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace WW
{
    /// <summary>
    /// Declares no fields, so all state sits in static members of other classes. A handler can be
    /// called at any time, but several read what an earlier one wrote. Examples are _cqRoleBase,
    /// which roleLogin creates, the sign flag set by inMap or inMapRec, and myDealStateType, which
    /// the trade replies move between steps.
    /// </summary>
    public class RoleCommandHandler : IJsonCommandHandler
    {
        public bool attRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Hands the whole Data node to UtilJsonData.setAttRec and leaves the choice of
                // fields to that method. A failed reply stores nothing.
                UtilJsonData.setAttRec(receiveData.Data);
            }
            return receiveData.isSuccess();
        }
        public bool getLevelRank(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }

        public bool getAllRoleRank(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }

        public bool getJobRank(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }

        public bool getMedi(JsonReceiveData receiveData)
        {
            // A missing mediSet node is passed on as an empty string instead of being skipped, so
            // ComMediCon runs in both branches. ComMediAllCon then runs after it either way and
            // takes no input from the reply.
            if (receiveData.isSuccess())
            {

                // 是否已经配置自动吃药配置
                if (UtilJson.hasNode(receiveData.Data, "mediSet"))
                {
                    UtilJsonData.ComMediCon(UtilJson.getStr(receiveData.Data, "mediSet"));
                }
                else
                {
                    UtilJsonData.ComMediCon("");
                }
                // 药物信息
                UtilJsonData.ComMediAllCon();

            }
            return receiveData.isSuccess();

        }

        public bool configMedi(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
        }

        public bool findTrade(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Marks this side as the one that sent a trade request. No field of the reply's
                // data is read here, so only the state changes.
                CQGameVariable.myDealStateType = dealStateType.dealRequest;
            }
            return receiveData.isSuccess();
        }
        public bool findTradeRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The other party has asked this side to trade. The state becomes dealBeAsked and
                // the requester's roleId from the reply is kept in CQGameVariable.beingDealId.
                CQGameVariable.myDealStateType = dealStateType.dealBeAsked;
                CQGameVariable.beingDealId = UtilJson.getInt(receiveData.Data, "roleId");
                Log.log("对象收到交易请求");
                // FindObjectOfType returns null when no active mainInterface is loaded. In that
                // case the state and beingDealId are still updated, but receiveDeal is not called
                // and no prompt appears.
                mainInterface mainCon = UnityEngine.Object.FindObjectOfType<mainInterface>();
                if (mainCon != null)
                {
                    mainCon.receiveDeal();
                }
            }
            return receiveData.isSuccess();
        }
        public bool acceptTrade(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
        }
        public bool acceptTradeRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // A result of -1 means the other side refused, so the state goes to dealEnd and a
                // tip is shown. Any other value opens the deal view through mainInterface and
                // moves the state to dealBeBeing. Example: result 0 takes the first branch, and
                // result -1 takes the else branch.
                if (UtilJson.getInt(receiveData.Data, "result") != -1)
                {
                    mainInterface mainCon = UnityEngine.Object.FindObjectOfType<mainInterface>();
                    if (mainCon != null)
                    {
                        mainCon.dealView();
                    }
                    CQGameVariable.myDealStateType = dealStateType.dealBeBeing;
                    // Both branches close an open otherPersonIconCon panel, so the player panel is
                    // dismissed whether the trade starts or is refused.
                    otherPersonIconCon otherPerson = UnityEngine.Object.FindObjectOfType<otherPersonIconCon>();
                    if (otherPerson != null)
                    {
                        otherPerson.closeAll();
                    }
                }
                else
                {
                    CQGameVariable.myDealStateType = dealStateType.dealEnd;
                    UGUIUtilTips.showTips("对方拒绝交易", true);
                    otherPersonIconCon otherPerson = UnityEngine.Object.FindObjectOfType<otherPersonIconCon>();
                    if (otherPerson != null)
                    {
                        otherPerson.closeAll();
                    }
                }
            }
            return receiveData.isSuccess();
        }
        public bool putGoods(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }
        public bool putGoodsRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // items is passed on as the raw string from the reply, and
                // dealViewCon.setOppsiteGoods decides how to read it. When no dealViewCon is open,
                // the value is dropped and nothing else is stored.
                string items = UtilJson.getStr(receiveData.Data, "items");
                dealViewCon dealCon = UnityEngine.Object.FindObjectOfType<dealViewCon>();
                if (dealCon != null)
                {
                    dealCon.setOppsiteGoods(items);
                }
            }
            return receiveData.isSuccess();
        }
        public bool putCoin(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }
        public bool putCoinRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Works the same way as putGoodsRce: the raw coins string goes to setOppositeMoney
                // on an open dealViewCon, and it is dropped when no view is open.
                string coins = UtilJson.getStr(receiveData.Data, "coins");
                dealViewCon dealCon = UnityEngine.Object.FindObjectOfType<dealViewCon>();
                if (dealCon != null)
                {
                    dealCon.setOppositeMoney(coins);
                }
            }
            return receiveData.isSuccess();
        }
        public bool confirmTrade(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The trade finishes only if the other party's confirmation has already arrived,
                // which confirmTradeRce records as dealThereConfirm. Otherwise this side records
                // its own confirmation as dealMyConfirm and waits. Example: the other side
                // confirms first, so confirmTradeRce sets dealThereConfirm, and this reply then
                // closes the view and sets dealEnd.
                if (CQGameVariable.myDealStateType == dealStateType.dealThereConfirm)
                {
                    Log.log("交易完成");
                    dealViewCon dealCon = UnityEngine.Object.FindObjectOfType<dealViewCon>();
                    if (dealCon != null)
                    {
                        dealCon.closeTradeRceBreak();
                    }
                    CQGameVariable.myDealStateType = dealStateType.dealEnd;
                }
                else
                {
                    CQGameVariable.myDealStateType = dealStateType.dealMyConfirm;
                }
            }
            return receiveData.isSuccess();
        }
        public bool confirmTradeRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Mirrors confirmTrade. If dealMyConfirm is already recorded, this is the second
                // confirmation and the trade ends. Otherwise the state becomes dealThereConfirm
                // and an open view shows the other side's confirmation shade, so a later
                // confirmTrade reply completes the trade.
                if (CQGameVariable.myDealStateType == dealStateType.dealMyConfirm)
                {
                    Log.log("交易完成");
                    CQGameVariable.myDealStateType = dealStateType.dealEnd;
                    dealViewCon dealCon = UnityEngine.Object.FindObjectOfType<dealViewCon>();
                    if (dealCon != null)
                    {
                        dealCon.closeTradeRceBreak();
                    }
                }
                else
                {
                    CQGameVariable.myDealStateType = dealStateType.dealThereConfirm;
                    dealViewCon dealCon = UnityEngine.Object.FindObjectOfType<dealViewCon>();
                    if (dealCon != null)
                    {
                        dealCon.oppositeConfirmShade();
                    }
                }
            }
            return receiveData.isSuccess();
        }


        public bool closeTradeRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The trade node is optional. When it is present, its string goes to
                // confirmTradeRceDel before the state is set to dealEnd, and the deal view is
                // closed in both cases.
                if (UtilJson.hasNode(receiveData.Data, "trade"))
                {
                    Log.log(UtilJson.hasNode(receiveData.Data, "trade"));
                    UtilJsonData.confirmTradeRceDel(UtilJson.getStr(receiveData.Data, "trade"));
                }
                Log.log("交易完成");
                CQGameVariable.myDealStateType = dealStateType.dealEnd;
                dealViewCon dealCon = UnityEngine.Object.FindObjectOfType<dealViewCon>();
                if (dealCon != null)
                {
                    dealCon.closeTradeRceBreak();
                }
            }
            return receiveData.isSuccess();
        }
        public bool cancelTrade(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("取消交易");
                // Only myDealStateType is reset here. No panel is looked up, unlike
                // cancelTradeRce, which also closes the deal view and the request dialog.
                CQGameVariable.myDealStateType = dealStateType.dealEnd;
            }
            return receiveData.isSuccess();
        }
        public bool cancelTradeRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("取消交易（转发");
                // Resets the state first. It then tells an open dealViewCon that the other side
                // cancelled, and closes an open requestDealCon. Each panel is optional, and a
                // missing one is simply skipped.
                CQGameVariable.myDealStateType = dealStateType.dealEnd;
                dealViewCon dealCon = UnityEngine.Object.FindObjectOfType<dealViewCon>();
                if (dealCon != null)
                {
                    dealCon.oppositeCancelTransaction();
                }
                requestDealCon requstView = UnityEngine.Object.FindObjectOfType<requestDealCon>();
                if (requstView != null)
                {
                    requstView.closeButton();
                }
            }
            return receiveData.isSuccess();
        }
        public bool moveToWare(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The whole Data node goes to setMoveToWare, which picks the fields it needs.
                UtilJsonCommandData.setMoveToWare(receiveData.Data);
            }
            return receiveData.isSuccess();
        }
        public bool moveToBag(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // As with moveToWare, the whole Data node is handed to
                // UtilJsonCommandData.moveToBag.
                UtilJsonCommandData.moveToBag(receiveData.Data);
            }
            return receiveData.isSuccess();
        }
        public bool getAllItemWare(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only the wareItems node is forwarded. It is read without a hasNode check, so a
                // successful reply is expected to contain it.
                UtilJsonCommandData.setAllWareData(UtilJson.getData(receiveData.Data, "wareItems"));
            }
            return receiveData.isSuccess();
        }
        public bool changeAutoYao(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }
        public bool getAutoYao(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }
        public bool nearbyPlayerData(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Forwards the nearByRoleInfo node to setNeedPlayer. It is read without a hasNode
                // check.
                UtilJsonCommandData.setNeedPlayer(UtilJson.getData(receiveData.Data, "nearByRoleInfo"));
            }
            return receiveData.isSuccess();
        }
        public bool singleItemData(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("获取到装备信息");

            }
            return receiveData.isSuccess();
        }
        public bool roleChat(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }
        public bool roleChatRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Chat messages from other roles go to setChatData as the whole Data node.
                UtilJsonCommandData.setChatData(receiveData.Data);
            }
            return receiveData.isSuccess();
        }

        public bool getItemEquipCoin(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                //货币更新
                if (UtilJson.hasNode(receiveData.Data, "coin"))
                {
                    // The coin node is optional. Money is updated only when the reply carries it.
                    UtilJsonCommandData.ComSetmoneyData(UtilJson.getData(receiveData.Data, "coin"));
                }
                //清空数据
                if (CQGameVariable.PropDatas != null)
                {
                    // The bag list is emptied before inbag is processed, so no entry from the
                    // earlier list survives this reply unless resultHanld adds it again. A null
                    // PropDatas is left alone rather than created.
                    CQGameVariable.PropDatas.Clear();
                }

                if (UtilJson.hasNode(receiveData.Data, "inbag"))
                {
                    // inbag and onbody are each optional. Bag items go through resultHanld, and
                    // worn equipment goes through setAllEquips after the bag is rebuilt.
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "inbag"));
                }
                //保存数据
                if (UtilJson.hasNode(receiveData.Data, "onbody"))
                {
                    UtilJsonData.setAllEquips(UtilJson.getData(receiveData.Data, "onbody"));
                }
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 低级强化
        /// </summary>
        public bool lowLevelStrength(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Coin is optional here, but itemStone and equip below are read without hasNode
                // checks, so this reply is expected to carry both.
                if (UtilJson.hasNode(receiveData.Data, "coin"))
                {
                    UtilJsonCommandData.ComSetmoneyData(UtilJson.getData(receiveData.Data, "coin"));
                }
                //强化石背包中消失 
                LitJson.JsonData itemStoneJdata = UtilJson.getData(receiveData.Data, "itemStone");
                // The stone node is turned into a CQPackData and handed to propsAdd under the
                // itemId read from that same node.
                CQPackData itemStone = new CQPackData(itemStoneJdata);
                UtilJsonData.propsAdd(UtilJson.getInt(itemStoneJdata, "itemId"), itemStone);


                LitJson.JsonData equipJdata = UtilJson.getData(receiveData.Data, "equip");
                int equipID = UtilJson.getInt(equipJdata, "itemId");
                // isEquipOnWear decides where the strengthened equipment goes. Worn equipment is
                // written to the equipment slot whose placeId is read from the itemStone node.
                // Anything else goes to the bag through propsAdd under equipID.
                if (CQGameSet.isEquipOnWear(equipID))
                {
                    Log.log("存储在身上");
                    int placeId = UtilJson.getInt(itemStoneJdata, "placeId");
                    CQPackData equipCQ = new CQPackData(equipJdata);
                    UtilJsonData.setCqEquips(placeId, equipCQ);
                }
                else
                {
                    Log.log("存储在背包中");
                    CQPackData equipCQ = new CQPackData(equipJdata);
                    UtilJsonData.propsAdd(equipID, equipCQ);
                }
            }
            return receiveData.isSuccess();
        }

        public bool highLevelStrength(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Follows the same steps as lowLevelStrength, without its log lines. Coin is
                // updated if present, the stone is written back to the bag, and the equipment is
                // stored on the body or in the bag depending on isEquipOnWear.
                if (UtilJson.hasNode(receiveData.Data, "coin"))
                {
                    UtilJsonCommandData.ComSetmoneyData(UtilJson.getData(receiveData.Data, "coin"));
                }
                //强化石背包中消失
                LitJson.JsonData itemStoneJdata = UtilJson.getData(receiveData.Data, "itemStone");
                CQPackData itemStone = new CQPackData(itemStoneJdata);
                UtilJsonData.propsAdd(UtilJson.getInt(itemStoneJdata, "itemId"), itemStone);


                LitJson.JsonData equipJdata = UtilJson.getData(receiveData.Data, "equip");
                int equipID = UtilJson.getInt(equipJdata, "itemId");
                if (CQGameSet.isEquipOnWear(equipID))
                {
                    // As in lowLevelStrength, the slot comes from placeId in the itemStone node,
                    // not from the equip node.
                    int placeId = UtilJson.getInt(itemStoneJdata, "placeId");
                    CQPackData equipCQ = new CQPackData(equipJdata);
                    UtilJsonData.setCqEquips(placeId, equipCQ);
                }
                else
                {
                    CQPackData equipCQ = new CQPackData(equipJdata);
                    UtilJsonData.propsAdd(equipID, equipCQ);
                }
            }
            return receiveData.isSuccess();
        }

        public bool highLevelStrengthBreak(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }

        public bool blessWeapon(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }

        public bool forgeEquip(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

                //货币 
                if (UtilJson.hasNode(receiveData.Data, "coin"))
                {
                    // Coin is optional. The equip and itemList nodes that follow are read without
                    // checks.
                    UtilJsonCommandData.ComSetmoneyData(UtilJson.getData(receiveData.Data, "coin"));
                }
                // The forged equipment is always added to the bag, never to a worn slot. After
                // that, the consumed materials in itemList go through resultHanld, the same path
                // used for bag updates elsewhere in this class.
                LitJson.JsonData equipJdata = UtilJson.getData(receiveData.Data, "equip");
                CQPackData equipCQ = new CQPackData(equipJdata);
                int equipID = UtilJson.getInt(equipJdata, "itemId");
                Log.log("锻造装备" + equipID);
                UtilJsonData.propsAdd(equipID, equipCQ);
                //消耗物品
                UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "itemList"));

            }
            return receiveData.isSuccess();
        }

        //--游戏------------------------------------------

        /// <summary>
        /// 装备装备（右侧）
        /// </summary>
        public bool addEquip(JsonReceiveData receiveData)

        {
            if (receiveData.isSuccess())
            {
                Log.log("穿戴装备1111111111111111111111111111111");
                if (UtilJson.hasNode(receiveData.Data, "position"))
                {
                    // position names the worn slot to clear before the new equipment set is
                    // applied.
                    UtilJsonData.removeCqEquips(UtilJson.getInt(receiveData.Data, "position"));
                }

                if (UtilJson.hasNode(receiveData.Data, "oldItem"))
                {
                    // When the server returns the item that was in that slot, it goes back into
                    // the bag under its own Id.
                    CQPackData cqOldItem = new CQPackData(UtilJson.getData(receiveData.Data, "oldItem"));
                    UtilJsonData.propsAdd(cqOldItem.Id, cqOldItem);
                }

                Log.log("当前背包数据" + CQGameVariable.PropDatas.Count);

                #region 装备
                // The result node feeds both the player's visible equipment, which also needs the
                // job from _cqRoleBase, and the stored equipment list. Both _cqplayerCon and
                // _cqRoleBase must already be set when this reply arrives.
                LitJson.JsonData result = UtilJson.getData(receiveData.Data, "result");
                CQGameVariable._cqplayerCon.setAllEquip(result, CQGameVariable._cqRoleBase.job);
                UtilJsonData.setAllEquips(result);
                #endregion


                // roleAtt is optional. When it is present, the property base is rebuilt from it,
                // using the roleId and typeId from the same reply.
                if (UtilJson.hasNode(receiveData.Data, "roleAtt"))
                {
                    string roleAtt = UtilJson.getStr(receiveData.Data, "roleAtt");
                    CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(roleAtt,
                        UtilJson.getInt(receiveData.Data, "roleId"),
                        UtilJson.getInt(receiveData.Data, "typeId")
                        );
                }
                //删除背包数据
                UtilJsonData.deletePropData(CQGameVariable.dressId);

                // By this point, the bag entry whose id is in CQGameVariable.dressId has been
                // deleted. That id is not part of the reply, so it must be set before the reply
                // arrives. An open attribute panel then gets setBoolPack(false). The bag and
                // equipment views are refreshed last, so they show the final state.
                attributeCon attributeDlg = UnityEngine.Object.FindObjectOfType<attributeCon>();
                if (attributeDlg != null)
                {
                    attributeDlg.setBoolPack(false);
                }

                CQGameSet.refreshIndependBackPack();
                CQGameSet.refreshEquipGame();
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 卸护装备（游戏内部卸载装备）
        /// </summary>
        public bool offEquip(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // oldItem must be present. Its itemId is used both to drop the item from the worn
                // list and as the bag key, and the whole node becomes the new bag entry.
                LitJson.JsonData jdata = UtilJson.getData(receiveData.Data, "oldItem");
                int itemIdagc = UtilJson.getInt(jdata, "itemId");
                int num = UtilJson.getInt(jdata, "num");
                int infoId = UtilJson.getInt(jdata, "infoId");

                Log.log("添加数据成功");

                //移除身上装备
                UtilJsonData.removeIdEquips(itemIdagc);

                //添加到背包
                CQPackData cqEquip = new CQPackData(jdata);

                UtilJsonData.propsAdd(itemIdagc, cqEquip);

                if (UtilJson.hasNode(receiveData.Data, "itemId"))
                {
                    int equipId = UtilJson.getInt(receiveData.Data, "itemId");
                    UtilJsonData.removeCqEquips(CQGameVariable.replaceId);
                }
                // The slot cleared on the player controller comes from CQGameVariable.replaceId,
                // which is set outside this reply. setEduips is then called on the same
                // controller.
                CQGameVariable._cqplayerCon.delCqEquips(CQGameVariable.replaceId);
                CQGameVariable._cqplayerCon.setEduips();

                // As in addEquip, a roleAtt node rebuilds the property base from the reply's
                // roleId and typeId. Without it, the old attributes stay.
                if (UtilJson.hasNode(receiveData.Data, "roleAtt"))
                {
                    string roleAtt = UtilJson.getStr(receiveData.Data, "roleAtt");
                    CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(roleAtt,
                        UtilJson.getInt(receiveData.Data, "roleId"),
                        UtilJson.getInt(receiveData.Data, "typeId")
                        );

                }

                //更新屏幕可见背包
                CQGameSet.refreshIndependBackPack();

                // Both views are refreshed after the bag and equipment data change, so they read
                // the updated lists.
                CQGameSet.refreshEquipGame();

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 请求自己身上的装备 gameDlg
        /// </summary>
        public bool getAllEquip(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

                // Stores the equips list first and then asks an open equipGameCon to run
                // setItemData. With no panel open, only the stored list changes.
                UtilJsonData.setAllEquips(UtilJson.getData(receiveData.Data, "equips"));

                equipGameCon equipCon = UnityEngine.Object.FindObjectOfType<equipGameCon>();
                if (equipCon != null)
                {
                    equipCon.setItemData();
                }
            }
            return receiveData.isSuccess();
        }

        #region 邮件


        public bool getList(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
                // mails is optional. Only when it is present is the whole list handed to
                // storageHanld, and the log shows how many it holds.
                if (UtilJson.hasNode(receiveData.Data, "mails"))
                {
                    LitJson.JsonData mails = UtilJson.getData(receiveData.Data, "mails");
                    Log.log("所有邮件列表的长度" + mails.Count);
                    UtilJsonData.storageHanld(mails);
                }

            }

            return receiveData.isSuccess();
        }

        public bool delMail(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {


                // A reply without mailId deletes nothing. Otherwise that single mail is removed
                // from local data.
                if (UtilJson.hasNode(receiveData.Data, "mailId"))
                {
                    UtilJsonData.deleteMailData(UtilJson.getInt(receiveData.Data, "mailId"));
                }

            }

            return receiveData.isSuccess();
        }



        /// <summary>
        /// 获取附件
        /// </summary>
        public bool getGoods(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {

                // items is optional. The mailId read just after has no hasNode check, so the mail
                // is removed after its attachments are applied, whether or not items was present.
                if (UtilJson.hasNode(receiveData.Data, "items"))
                {
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "items"));
                }
                UtilJsonData.deleteMailData(UtilJson.getInt(receiveData.Data, "mailId"));
            }

            return receiveData.isSuccess();
        }


        //一键领取到背包
        public bool getAllGoods(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())//成功
            {
                UtilJson.hasNode(receiveData.Data, "hasGet");

                // 领取的物品
                if (UtilJson.hasNode(receiveData.Data, "result"))
                {
                    // Items received from all mails go through resultHanld first. The mails they
                    // came from are removed afterwards.
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "result"));
                }

                // 邮件列表
                if (UtilJson.hasNode(receiveData.Data, "mails"))
                {
                    LitJson.JsonData mails = UtilJson.getData(receiveData.Data, "mails");
                    // Each element of mails is an object with a mailId, and every listed mail is
                    // removed locally. An empty array removes nothing.
                    for (int i = 0; i < mails.Count; i++)
                    {
                        UtilJsonData.deleteMailData(UtilJson.getInt(mails[i], "mailId"));
                    }

                }
            }

            return receiveData.isSuccess();
        }

        public bool readMail(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                int mailId = UtilJson.getInt(receiveData.Data, "mailId");
                // Marks the mail with the reply's mailId as read in local data. The id is read
                // without a hasNode check.
                UtilJsonData.readMailId(mailId);
            }

            return receiveData.isSuccess();
        }

        public bool batchDelMail(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                if (UtilJson.hasNode(receiveData.Data, "mailIds"))
                {
                    LitJson.JsonData mails = UtilJson.getData(receiveData.Data, "mailIds");
                    for (int i = 0; i < mails.Count; i++)
                    {
                        // mailIds holds bare values rather than objects, so each one is turned
                        // back into an int through its string form. Example: element 42 becomes
                        // "42" and then 42. A non-numeric element makes int.Parse throw
                        // FormatException, and any mails before it in the array are already
                        // deleted.
                        UtilJsonData.deleteMailData(int.Parse(mails[i].ToString()));
                    }
                }

            }

            return receiveData.isSuccess();
        }
        #endregion


        #region 物品



        /// <summary>
        /// 测试生成物品
        /// </summary>
        public bool generateItem(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                if (UtilJson.hasNode(receiveData.Data, "result"))
                {
                    // Generated items reach the bag through the same resultHanld path as used,
                    // discarded and mailed items. The result node is optional.
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "result"));
                }
            }
            return receiveData.isSuccess();
        }





        /// <summary>
        /// 测试加载物品
        /// </summary>
        public bool addItem(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("添加物品物品");

                if (UtilJson.hasNode(receiveData.Data, "list"))
                {
                    // Here the item list sits under a node named list rather than result. It is
                    // optional and goes through resultHanld.
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "list"));
                }
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 使用物品
        /// </summary>
        public bool useItem(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("使用道具物品");

                if (UtilJson.hasNode(receiveData.Data, "result"))
                {
                    // The reply's result node, when present, describes the bag change after the
                    // item is used and goes through resultHanld.
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "result"));
                }
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 丢弃物品
        /// </summary>
        public bool discardItem(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("丢弃道具成功");

                if (UtilJson.hasNode(receiveData.Data, "result"))
                {
                    // Discarding is reported with a result node, handled the same way as useItem.
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "result"));
                }
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 获取角色物品
        /// </summary>
        public bool getAllItem(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("-----------------------------------获取道具成功");

                if (UtilJson.hasNode(receiveData.Data, "inBag"))
                {
                    // The bag contents sit under inBag in this reply. The node is optional, and
                    // the bag list is not cleared first, unlike in getItemEquipCoin.
                    UtilJsonData.resultHanld(UtilJson.getData(receiveData.Data, "inBag"));
                }
            }
            return receiveData.isSuccess();
        }



        #endregion



        /// <summary>
        /// 获取角色列表
        /// </summary>
        public bool getRoleList(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;
                // The whole reply data is handed to the begin-game screen through
                // CQ_BeginGame.instace, which must exist when this reply arrives.
                CQ_BeginGame.instace.getRoleList(data);
            }

            return receiveData.isSuccess();
        }



        /// <summary>
        /// 获取服务器列表
        /// </summary>
        public bool getSeverList(JsonReceiveData receiveData)
        {
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 创建角色
        /// </summary>
        public bool creatRole(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;
                // As with getRoleList, the creation result is passed through unchanged to
                // CQ_BeginGame.instace.creatRole.
                CQ_BeginGame.instace.creatRole(data);
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        public bool deleteRole(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;
                // The deletion result is passed through unchanged to
                // CQ_BeginGame.instace.deleteRole.
                CQ_BeginGame.instace.deleteRole(data);
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 角色登录
        /// </summary>
        public bool roleLogin(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("登录连接成功");
                JsonReceiveData jsonReceiveData = receiveData;
                long time = jsonReceiveData.Time;
                LitJson.JsonData data = jsonReceiveData.Data;

                // Time is treated as milliseconds. serverCurrentDate gets it divided by 1000.0,
                // while serverCurrentDateHaoMiao and serverCurrentDateTimeLong get the raw value.
                // Example: Time 2500 gives 2.5 in serverCurrentDate and 2500 in the other two. A
                // Time of 0 leaves all three unchanged.
                if (time != 0)
                {
                    long innerTime = time;
                    GameVariable.serverCurrentDate = new TimeCount(innerTime / 1000.0, TIMECOUNT_TYPE.TC_T_REAL);
                    GameVariable.serverCurrentDateHaoMiao = new TimeCount(innerTime, TIMECOUNT_TYPE.TC_T_REAL);
                    GameVariable.serverCurrentDateTimeLong = innerTime;
                    DateTime dt = UtilTime.ConvertIntDatetime(GameVariable.getServerCurrentDate());
                    Log.log("loginServerCurrentDta() " + dt.ToString("yyyy-MM-dd HH:mm:ss"));
                    Log.log("loginServerCurrentDta() " + dt.ToString("yyyy-MM-dd"));
                    Log.log("loginServerCurrentDta " + GameVariable.getServerCurrentDate());
                }

                LitJson.JsonData roleInfo = new LitJson.JsonData();
                LitJson.JsonData roleCoinData = new LitJson.JsonData();

                roleInfo = UtilJson.getData(data, "roleInfo");

                // level comes from the roleCoin node, not roleInfo. It is used both in the
                // constructor and as levelUpSign.
                int level = UtilJson.getInt(UtilJson.getData(data, "roleCoin"), "level");

                int id = UtilJson.getInt(roleInfo, "id");
                // jobs is kept as a raw int for the CQRoleBase constructor and also cast to
                // CQRoleType for roleType.
                int job = UtilJson.getInt(roleInfo, "jobs");
                CQRoleType roleJob = (CQRoleType)job;

                // _cqRoleBase is replaced outright, so data from any earlier role is dropped.
                // infoId, mapId, levelUpSign and roleType are assigned after InitCqRole, so their
                // values here are the ones that remain.
                CQGameVariable._cqRoleBase = new CQRoleBase(id, job, level);     //数据创建角色基本信息（动态）

                CQGameVariable._cqRoleBase.InitCqRole(roleInfo);   //初始化角色信息
                CQGameVariable._cqRoleBase.infoId = UtilJson.getInt(roleInfo, "infoId"); //表ID
                CQGameVariable._cqRoleBase.mapId = UtilJson.getInt(roleInfo, "mapId"); //地图id
                CQGameVariable._cqRoleBase.levelUpSign = level;
                CQGameVariable._cqRoleBase.roleType = roleJob;


                // The role's stall data is built from the roleStall node of roleInfo.
                CQGameVariable._cqRoleBase.myRoleStallData = new roleStallData(UtilJson.getData(roleInfo, "roleStall"));//角色摊位

                //更新角色背包数据
                UtilJsonCommandData.CommandLogin(data);

                #region 进入地图改变场景

                // mapId must be set above before this table lookup. The scene load comes last,
                // after the role and bag data are in place, and passes map.Scene with 0 as the
                // second argument.
                cq_info_map map = GameData.getInstance.getTableByID<cq_info_map>(TABLE_NAME.cq_info_map, CQGameVariable._cqRoleBase.mapId);
                BriraTroHelper.instance.SceneLoading(map.Scene, 0);

                #endregion

                Log.error("登录成功");

            }

            return receiveData.isSuccess();
        }

        /// <summary>
		/// 心跳事件
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool ping(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only the raw time value is updated on each heartbeat. The TimeCount objects that
                // roleLogin sets are left as they were.
                GameVariable.serverCurrentDateTimeLong = receiveData.Time;
            }
            return receiveData.isSuccess();
        }




        /// <summary>
        /// 退出地图
        /// </summary>
        public bool exitGame(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("主动退出地图成功");
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 进入地图返回自己信息
        /// </summary>
        public bool inMap(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;


                // otherRole is optional. A reply without it only logs.
                if (UtilJson.hasNode(data, "otherRole"))
                {
                    LitJson.JsonData otherRole = UtilJson.getData(data, "otherRole");
                    int id = UtilJson.getInt(otherRole, "id");
                    int type = UtilJson.getInt(otherRole, "type");
                    LitJson.JsonData point = UtilJson.getData(otherRole, "point");
                    int infoId = UtilJson.getInt(otherRole, "infoId");
                    string xyz = UtilJson.getStr(point, "xYZ");



                    string rxyz = UtilJson.getStr(point, "rXYZ");
                    bool live = UtilJson.getBool(otherRole, "live");
                    LitJson.JsonData itAtt = UtilJson.getData(otherRole, "itAtt");
                    string attFinal = UtilJson.getStr(itAtt, "attFinal");

                    Log.error("进入地图" + id);
                    #region 展示角色

                    // When no local player object exists yet, CQFightProLoad.Instance.OnAwake
                    // receives the position and rotation strings from point.
                    if (CQGameVariable._cqplayer == null)
                    {
                        CQFightProLoad.Instance.OnAwake(xyz, rxyz);
                    }

                    // sign works as a once-only guard. The first inMap or inMapRec for our own id
                    // sets it to 1, and while it stays 1 later ones skip this block. Example: two
                    // inMap replies for our id apply attributes and equipment only for the first.
                    if (id == CQGameVariable._cqRoleBase.id && CQGameVariable.sign == 0)//自己的角色信息 
                    {
                        CQGameVariable.sign = 1;
                        //角色属性（动态）
                        CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(attFinal,
                            id,
                            type);

                        // Equipment comes from the equips2 node, as in inMapRec. InitHP runs
                        // before setAllEquip, and setGetPickup gets the whole reply data.
                        LitJson.JsonData equipsData = UtilJson.getData(otherRole, "equips2");
                        CQGameVariable._cqplayerCon.InitHP();
                        CQGameVariable._cqplayerCon.setAllEquip(equipsData, CQGameVariable._cqRoleBase.job);

                        UtilJsonCommandData.setGetPickup(data);
                    }

                    #endregion
                }
                Log.error("收到角色主动进入地图成功早早早早早早早早早早");
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 获取角色userid
        /// </summary>
        public bool getUserId(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;

                CQ_BeginGame.instace.getRoleList();
            }

            return receiveData.isSuccess();
        }




        #region 退出地图数据

        /// <summary>
        /// 退出地图返回的数据（minecut中只返回次id）
        /// </summary>
        public bool exitMapRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;
                int id = UtilJson.getInt(receiveData.Data, "roleId");
                // Nothing happens for an id that is not in playerDic, or while the application is
                // not in play mode.
                if (CQGameVariable.playerDic.ContainsKey(id) && Application.isPlaying)
                {
                    // onDeadIcon, when assigned, is called with the player before its object is
                    // destroyed, so it still receives a live reference.
                    if (CQGameVariable.playerDic[id] != null && CQGameVariable.playerDic[id].onDeadIcon != null)
                        CQGameVariable.playerDic[id].onDeadIcon(CQGameVariable.playerDic[id]);

                    // This uses UnityEngine.Object's bool conversion, which is false for a
                    // destroyed object as well as for null. DestroyImmediate therefore runs only
                    // on a live GameObject, and the dictionary entry is removed either way.
                    if (CQGameVariable.playerDic[id])
                    {
                        UnityEngine.Object.DestroyImmediate(CQGameVariable.playerDic[id].gameObject);
                    }
                    Log.error("接收其他玩家离开地图");//移除已断开的玩家。
                    CQGameVariable.playerDic.Remove(id);

                    // petDicFrom maps a player id to the key of that player's pet in petDic. The
                    // pet is destroyed and removed only when both lookups succeed.
                    if (CQGameVariable.petDicFrom.ContainsKey(id) && CQGameVariable.petDic.ContainsKey(CQGameVariable.petDicFrom[id]))
                    {
                        if (CQGameVariable.petDic[CQGameVariable.petDicFrom[id]])
                        {
                            UnityEngine.Object.DestroyImmediate(CQGameVariable.petDic[CQGameVariable.petDicFrom[id]].gameObject);
                        }
                        CQGameVariable.petDic.Remove(CQGameVariable.petDicFrom[id]);
                    }


                }
            }
            return receiveData.isSuccess();
        }
        #endregion

        #region 角色主动进入地图返回的数据（minecut)
        /// <summary>
        /// 角色主动进入地图返回的数据（minecut)
        /// </summary>
        public bool inMapRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;

                if (UtilJson.hasNode(data, "otherRole"))
                {
                    LitJson.JsonData otherRole = UtilJson.getData(data, "otherRole");
                    int objectId = UtilJson.getInt(otherRole, "id");
                    int type = UtilJson.getInt(otherRole, "type");
                    LitJson.JsonData point = UtilJson.getData(otherRole, "point");
                    int infoId = UtilJson.getInt(otherRole, "infoId");
                    string xyz = UtilJson.getStr(point, "xYZ");



                    string rxyz = UtilJson.getStr(point, "rXYZ");
                    bool live = UtilJson.getBool(otherRole, "live");
                    LitJson.JsonData itAtt = UtilJson.getData(otherRole, "itAtt");
                    string attFinal = UtilJson.getStr(itAtt, "attFinal");

                    // Entries whose live flag is false are only logged. No object is created or
                    // updated for them.
                    if (live)
                    {
                        //判断角色类型
                        switch ((CQ_RoleType)type)
                        {
                            //玩家类型
                            case CQ_RoleType.player:
                                {
                                    int job = UtilJson.getInt(otherRole, "jobs");
                                    // getJudgeRoleId decides whether objectId is our own role.
                                    // Only other players get a scene object in this branch.
                                    if (!CQGameVariable.getJudgeRoleId(objectId))//不是玩家自己，展示其他玩家
                                    {
                                        //在地图中增加玩家
                                        if (!CQGameVariable.playerDic.ContainsKey(objectId))
                                        {
                                            GameObject go = null;
                                            // The prefab depends only on the class part of the
                                            // job, because both variants of each class share one
                                            // prefab name. Qu_OtherPlayer is added when the prefab
                                            // has no OtherPlayer component. Example: nanFS and
                                            // nvFS both load FS_OtherPlayer.
                                            switch ((jobEnum)job)
                                            {
                                                case jobEnum.nanZS:
                                                    go = GameAuxiliary.getPlayerfab(CQStringConst.ZS_OtherPlayer);
                                                    if (go.GetComponent<OtherPlayer>() == null)
                                                        go.AddComponent<Qu_OtherPlayer>();

                                                    break;

                                                case jobEnum.nvZS:
                                                    go = GameAuxiliary.getPlayerfab(CQStringConst.ZS_OtherPlayer);
                                                    if (go.GetComponent<OtherPlayer>() == null)
                                                        go.AddComponent<Qu_OtherPlayer>();
                                                    break;

                                                case jobEnum.nanFS:
                                                    go = GameAuxiliary.getPlayerfab(CQStringConst.FS_OtherPlayer);
                                                    if (go.GetComponent<OtherPlayer>() == null)
                                                        go.AddComponent<Qu_OtherPlayer>();
                                                    break;

                                                case jobEnum.nvFS:
                                                    go = GameAuxiliary.getPlayerfab(CQStringConst.FS_OtherPlayer);
                                                    if (go.GetComponent<OtherPlayer>() == null)
                                                        go.AddComponent<Qu_OtherPlayer>();
                                                    break;

                                                case jobEnum.nanDS:
                                                    go = GameAuxiliary.getPlayerfab(CQStringConst.DS_OtherPlayer);
                                                    if (go.GetComponent<OtherPlayer>() == null)
                                                        go.AddComponent<Qu_OtherPlayer>();
                                                    break;

                                                case jobEnum.nvDS:
                                                    go = GameAuxiliary.getPlayerfab(CQStringConst.DS_OtherPlayer);
                                                    if (go.GetComponent<OtherPlayer>() == null)
                                                        go.AddComponent<Qu_OtherPlayer>();
                                                    break;
                                            }
                                            // The object is named after its id and registered in
                                            // playerDic before InitRole, the equipment setup and
                                            // InitPos run.
                                            go.name = objectId.ToString();
                                            OtherPlayer otherPlayer = go.GetComponent<OtherPlayer>();

                                            CQGameVariable.playerDic.Add(objectId, otherPlayer);

                                            otherPlayer.InitRole(otherRole);

                                            // 装备
                                            LitJson.JsonData equipsData = UtilJson.getData(otherRole, "equips2");
                                            otherPlayer.setAllEquip(equipsData, otherPlayer.job);

                                            otherPlayer.InitPos(xyz, rxyz);

                                            // The stall data comes from this player's roleStall
                                            // node and is stored on the OtherPlayer.
                                            otherPlayer.otherRoleStallData = new roleStallData(UtilJson.getData(otherRole, "roleStall"));//其他玩家的摊位数据
                                        }
                                        else
                                        {
                                            Log.error("已经进入地图");
                                        }
                                        // createBooth runs for every other player in this reply,
                                        // whether it was just created or already known.
                                        CQGameSet.createBooth(objectId);
                                    }
                                    else if (CQGameVariable._cqplayer == null)
                                    {
                                        // For our own role, the local player is loaded only if it
                                        // does not exist yet.
                                        CQFightProLoad.Instance.OnAwake(xyz, rxyz);
                                    }

                                    // Our own role goes through the same once-only sign guard as
                                    // in inMap, and additionally calls audioHp. Any other known
                                    // player instead gets its property base rebuilt from attFinal
                                    // and its HP reinitialised, which also covers players whose
                                    // creation was skipped above as duplicates.
                                    if (objectId == CQGameVariable._cqRoleBase.id && CQGameVariable.sign == 0)//自己的角色信息 
                                    {
                                        CQGameVariable.sign = 1;
                                        //角色属性（动态） 重要
                                        CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(attFinal,
                                            objectId,
                                            type);

                                        CQGameVariable._cqplayerCon.audioHp();

                                        LitJson.JsonData equipsData = UtilJson.getData(otherRole, "equips2");
                                        CQGameVariable._cqplayerCon.InitHP();
                                        CQGameVariable._cqplayerCon.setAllEquip(equipsData, CQGameVariable._cqRoleBase.job);
                                        //面板是否要更新
                                        UtilJsonCommandData.setGetPickup(data);
                                    }
                                    else
                                        if (CQGameVariable.playerDic.ContainsKey(objectId) && CQGameVariable.playerDic[objectId] != null)
                                    {
                                        CQGameVariable.playerDic[objectId]._cqPropertyBase = new CQPropertyBase(attFinal,
                                        objectId,
                                        type);
                                        CQGameVariable.playerDic[objectId].InitHP();
                                    }
                                    break;
                                }


                            //怪物类型
                            case CQ_RoleType.monoster:
                                // A monster is spawned only on its first arrival. infoId picks the
                                // cq_info_monsteratt row whose MonsterModle is spawned from the
                                // ObjectPool, and a MonsterBase is added when the pooled object
                                // lacks one.
                                if (!CQGameVariable.monsterDic.ContainsKey(objectId))
                                {

                                    cq_info_monsteratt cq_info = GameData.getInstance.getTableByID<cq_info_monsteratt>(TABLE_NAME.cq_info_monsteratt, infoId);

                                    GameObject go = Singleton<ObjectPool>.Instance.SwpanObject(cq_info.MonsterModle, 1);   //怪物模型

                                    go.name = objectId.ToString();

                                    MonsterBase monsterBase = go.GetComponent<MonsterBase>();
                                    if (monsterBase == null)
                                    {
                                        monsterBase = go.AddComponent<MonsterBase>();
                                    }

                                    CQGameVariable.monsterDic.Add(objectId, monsterBase); //怪物添加到字典

                                    // IdSelf stores the server id on the component, and InitPos
                                    // receives the position strings together with the static table
                                    // row.
                                    monsterBase.IdSelf = objectId;   //记录生成怪物的id（独立）

                                    monsterBase.InitPos(xyz, rxyz, cq_info);   //初始化怪物：坐标 + 怪物信息（静态表）

                                }
                                else
                                {
                                    Log.error("已经进入地图");
                                }
                                // Runs for new and already known monsters alike, so a repeated
                                // entry refreshes stats and HP without spawning a second object.
                                CQGameVariable.monsterDic[objectId]._cqPropertyBase = new CQPropertyBase(attFinal,
                                    objectId,
                                    type);//怪物属性初始化
                                CQGameVariable.monsterDic[objectId].InitHP();//怪物血量初始化

                                break;

                            //npc类型 
                            case CQ_RoleType.npc:
                                // NPC entries are only logged in both branches. Nothing is created
                                // for them here.
                                if (CQGameVariable.npcDic.ContainsKey(objectId)) //当前生成NPC的ID是我定义在字典中的某个npc ID
                                {
                                    Log.error("已经进入地图");
                                }
                                else //如果字典中不存在改npc ID
                                {
                                    Log.error("进入地图时字典" + objectId);
                                }
                                break;

                            case CQ_RoleType.pet:
                                // An unknown pet is handed to CQGameVariable.ComOtherPet with its
                                // otherRole node. A known pet is only logged.
                                if (CQGameVariable.petDic.ContainsKey(objectId))
                                {
                                    Log.error("已经进入地图");
                                }
                                else
                                {
                                    Log.error(data.ToString() + "进入地图时字典" + objectId);
                                    CQGameVariable.ComOtherPet(otherRole);
                                }
                                break;
                            case CQ_RoleType.boss:
                                // Boss entries are only logged, and only when the id is already in
                                // bossDic.
                                if (CQGameVariable.bossDic.ContainsKey(objectId))//字典存在重复记录的角色ID
                                {
                                    Log.error("已经进入地图");

                                }
                                break;
                            default:
                                Log.error("没有这个类型的角色");
                                break;
                        }
                    }
                    else
                    {
                        Log.error("已经死了" + objectId);
                    }
                }
            }
            return receiveData.isSuccess();
        }
        #endregion

        #region 角色更新
        /// <summary>
        /// 其他角色更新信息
        /// </summary>
        public bool updateRoleRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;

                if (UtilJson.hasNode(data, "otherRole"))
                {
                    LitJson.JsonData otherRole = UtilJson.getData(data, "otherRole");
                    int objectId = UtilJson.getInt(otherRole, "id");
                    int type = UtilJson.getInt(otherRole, "type");
                    LitJson.JsonData point = UtilJson.getData(otherRole, "point");
                    int infoId = UtilJson.getInt(otherRole, "infoId");

                    string xyz = UtilJson.getStr(point, "xYZ");



                    string rxyz = UtilJson.getStr(point, "rXYZ");
                    bool live = UtilJson.getBool(otherRole, "live");

                    LitJson.JsonData itAtt = UtilJson.getData(otherRole, "itAtt");
                    string attFinal = UtilJson.getStr(itAtt, "attFinal");
                    int level = UtilJson.getInt(otherRole, "level");
                    int pkValue = UtilJson.getInt(otherRole, "pkValue");
                    Log.error("pkValue:" + pkValue);
                    // pkValue is passed to getPkValue for every role type, before the type switch
                    // runs.
                    UtilJsonData.getPkValue(objectId, pkValue);
                    // Only player updates change objects. Any other type reaches default and is
                    // logged.
                    switch ((CQ_RoleType)type)
                    {
                        //玩家类型
                        case CQ_RoleType.player:
                            int job = UtilJson.getInt(otherRole, "jobs");
                            if (!CQGameVariable.getJudgeRoleId(objectId))//不是玩家自己，展示其他玩家
                            {
                                //在地图中增加玩家
                                if (!CQGameVariable.playerDic.ContainsKey(objectId))
                                {
                                    // An update never creates a missing player. It only logs the
                                    // id, so a player has to arrive through inMapRec first.
                                    Log.log("玩家进入地图时字典" + objectId);
                                }
                                else
                                {
                                    // A known player gets its role data, equipment and stall
                                    // rebuilt from this reply. Its position is not changed here.
                                    if (CQGameVariable.playerDic[objectId] != null)
                                    {
                                        OtherPlayer otherPlayer = CQGameVariable.playerDic[objectId];

                                        otherPlayer.InitRole(otherRole);

                                        // 装备

                                        LitJson.JsonData equipsData = UtilJson.getData(otherRole, "equips2");
                                        otherPlayer.setAllEquip(equipsData, otherPlayer.job);

                                        otherPlayer.otherRoleStallData = new roleStallData(UtilJson.getData(otherRole, "roleStall"));//其他玩家的摊位数据
                                    }
                                    Log.error("已经进入地图");
                                }


                                // As in inMapRec, createBooth runs for every other player, known
                                // or not.
                                CQGameSet.createBooth(objectId);
                            }

                            // Unlike inMapRec, our own role is updated on every update, not only
                            // while sign is 0, and Level is written as well. An open experienceCon
                            // is then asked to setLevel.
                            if (objectId == CQGameVariable._cqRoleBase.id)//自己的角色信息 
                            {
                                //角色属性（动态）
                                CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(attFinal,
                                    objectId,
                                    type);
                                CQGameVariable._cqRoleBase.Level = level;

                                LitJson.JsonData equipsData = UtilJson.getData(otherRole, "equips");
                                CQGameVariable._cqplayerCon.InitHP();
                                experienceCon experience = UnityEngine.Object.FindObjectOfType<experienceCon>();
                                if (experience != null)
                                {
                                    experience.setLevel();
                                }
                                UtilJsonCommandData.setGetPickup(data);
                            }

                            break;
                        default:
                            Log.error("没有这个类型的角色");
                            break;
                    }
                }
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 角色属性更新
        /// </summary>
        public bool roleAtt(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                LitJson.JsonData data = receiveData.Data;
                // roleAtt is a JSON node here rather than a string, so CQPropertyBase receives its
                // ToString result.
                LitJson.JsonData roleAtt = UtilJson.getData(data, "roleAtt");
                int roleId = UtilJson.getInt(data, "roleId");
                int typeId = UtilJson.getInt(data, "typeId");

                // npc and unrecognised types are ignored. For another player or a monster, the
                // Dictionary indexer is used directly, so roleId must already be a key of
                // playerDic or monsterDic, or KeyNotFoundException is thrown.
                switch ((CQ_RoleType)typeId)
                {
                    case CQ_RoleType.npc:
                        break;
                    case CQ_RoleType.player:
                        if (roleId == CQGameVariable._cqRoleBase.id)
                        {
                            CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(roleAtt.ToString(),
                                roleId,
                                typeId);
                            CQGameVariable._cqplayerCon.InitHP();
                        }
                        else
                        {
                            CQGameVariable.playerDic[roleId]._cqPropertyBase = new CQPropertyBase(roleAtt.ToString(),
                            roleId,
                            typeId);
                            CQGameVariable.playerDic[roleId].InitHP();
                        }
                        break;
                    case CQ_RoleType.monoster:
                        CQGameVariable.monsterDic[roleId]._cqPropertyBase = new CQPropertyBase(roleAtt.ToString(),
                        roleId,
                        typeId);
                        CQGameVariable.monsterDic[roleId].InitHP();
                        break;
                    default:
                        break;
                }
            }

            return receiveData.isSuccess();
        }

        public bool reRole(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();

        }
        public bool reRoleRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // otherRole, point and itAtt are read without hasNode checks, so a revive reply
                // must carry them.
                LitJson.JsonData otherRole = UtilJson.getData(receiveData.Data, "otherRole");
                //角色属性（动态）
                LitJson.JsonData itAtt = UtilJson.getData(otherRole, "itAtt");
                LitJson.JsonData point = UtilJson.getData(otherRole, "point");
                string xyz = UtilJson.getStr(point, "xYZ");
                string attFinal = UtilJson.getStr(itAtt, "attFinal");
                int roleId = UtilJson.getInt(otherRole, "id");
                int job = UtilJson.getInt(otherRole, "jobs");
                int type = UtilJson.getInt(otherRole, "type");
                bool live = UtilJson.getBool(otherRole, "live");

                // The map id and scene load are taken from this reply before the code checks whose
                // revive it is, so they apply whichever role the reply describes.
                CQGameVariable._cqRoleBase.mapId = UtilJson.getInt(otherRole, "mapId");

                #region 进入地图改变场景
                cq_info_map map = GameData.getInstance.getTableByID<cq_info_map>(TABLE_NAME.cq_info_map, CQGameVariable._cqRoleBase.mapId);
                BriraTroHelper.instance.SceneLoading(map.Scene, 0);
                #endregion

                // For our own role, properties are rebuilt, HP is reset, and then Revive is called
                // on the player controller.
                if (roleId == CQGameVariable._cqRoleBase.id)
                {
                    CQGameVariable._cqRoleBase._cqPropertyBase = new CQPropertyBase(attFinal.ToString(),
                                roleId,
                                type);

                    CQGameVariable._cqplayerCon.InitHP();

                    CQGameVariable._cqplayerCon.Revive();

                }
                else//其他玩家
                {
                    GameObject go = null;
                    // Another player always gets a new prefab object here. As in inMapRec, both
                    // variants of each class share a prefab.
                    switch ((jobEnum)job)
                    {
                        case jobEnum.nanZS:
                        case jobEnum.nvZS:
                            go = GameAuxiliary.getPlayerfab(CQStringConst.ZS_OtherPlayer);

                            if (go.GetComponent<OtherPlayer>() == null)
                                go.AddComponent<Qu_OtherPlayer>();

                            break;

                        case jobEnum.nanFS:
                        case jobEnum.nvFS:
                            go = GameAuxiliary.getPlayerfab(CQStringConst.FS_OtherPlayer);

                            if (go.GetComponent<OtherPlayer>() == null)
                                go.AddComponent<Qu_OtherPlayer>();
                            break;


                        case jobEnum.nanDS:
                        case jobEnum.nvDS:
                            go = GameAuxiliary.getPlayerfab(CQStringConst.DS_OtherPlayer);

                            if (go.GetComponent<OtherPlayer>() == null)
                                go.AddComponent<Qu_OtherPlayer>();
                            break;


                    }
                    OtherPlayer otherPlayer = go.GetComponent<OtherPlayer>();

                    // An existing playerDic entry is overwritten with the new object. Assigning
                    // through the indexer avoids the ArgumentException that Add throws on a
                    // duplicate key.
                    if (CQGameVariable.playerDic.ContainsKey(roleId))
                    {
                        CQGameVariable.playerDic[roleId] = otherPlayer;
                    }
                    else
                    {
                        CQGameVariable.playerDic.Add(roleId, otherPlayer);
                    }

                    otherPlayer.InitRole(otherRole);

                    go.name = roleId.ToString();
                    CQGameVariable.playerDic[roleId]._cqPropertyBase = new CQPropertyBase(attFinal.ToString(),
                                roleId,
                                type);
                    CQGameVariable.playerDic[roleId].InitHP();
                    // Position is set directly from xyz, split on '|' with empty parts dropped,
                    // rather than through InitPos as in inMapRec.
                    otherPlayer.transform.position = UtilTools.splitVector3Ver(xyz, '|', StringSplitOptions.RemoveEmptyEntries);
                }

            }
            return receiveData.isSuccess();
        }

        #endregion

        #region 学习技能
        /// <summary>
        /// 学习技能数据
        /// </summary>
        public bool learnSkill(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }//配置技能


        public bool configSkill(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }//技能升级


        public bool updateSkill(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }

        public bool getSkillCon(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
            }
            return receiveData.isSuccess();
        }


        #endregion

        #region 货币数据更新
        /// <summary>
        /// 货币数据更新
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool changeCoinRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // coin is read without a hasNode check, unlike the optional coin updates in the
                // equipment handlers.
                UtilJsonCommandData.ComSetmoneyData(UtilJson.getData(receiveData.Data, "coin"));
            }
            return receiveData.isSuccess();
        }

        #endregion

    }
}
