/*
 * Applies server JSON messages to the client's shared game state, kept in static fields of
 * CQGameVariable, and then asks the matching UI components to refresh. The UI components are found
 * with FindObjectOfType or through singletons. The handlers cover stalls, currencies and level,
 * team and ranking lists, dropped items, guild membership, private and channel chat, warehouse
 * moves, login settings, pickup rules, official posts and friends. Keyed collections go through
 * small add/get/delete helpers: add overwrites an existing key, get returns null for a missing
 * key, and delete ignores a missing key. In most handlers the UI refresh runs only after the new
 * state is written, so components read the updated values.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using WW;

public class UtilJsonCommandData
{
    /// <summary>
    /// Stores the stall data for the role named by roleId and then builds its booth. For the local
    /// role the data goes on the role base; for another role it goes on the OtherPlayer component
    /// of that player's object in playerDic. createBooth receives only the id, so the stall data
    /// has to be in place before it is called.
    /// </summary>
    public static void confirmStallTranData(JsonData data)//玩家摆摊信息转发
    {
        Log.log("玩家摆摊信息转发");
        int id = UtilJson.getInt(data, "roleId");
        if (id == CQGameVariable._cqRoleBase.id)
        {
            CQGameVariable._cqRoleBase.myRoleStallData = new roleStallData(data);
            CQGameSet.createBooth(id);

        }
        else
        {
            if (CQGameVariable.playerDic[id] != null)
            {
                CQGameVariable.playerDic[id].gameObject.GetComponent<OtherPlayer>().otherRoleStallData = new roleStallData(data);
                CQGameSet.createBooth(id);
            }
        }
    }

    public static void comStallMessage(JsonData data)//摆摊消息
    {
        // The dictionary key comes from the nested roleStall object, while the whole message is
        // parsed into the stored entry. A later message for the same roleId replaces the earlier
        // entry.
        int id = UtilJson.getInt(UtilJson.getData(data, "roleStall"), "roleId");
        stallMessageData itStallMessageData = new stallMessageData(data);
        if (CQGameVariable.stallMessageDataList.ContainsKey(id))
        {
            CQGameVariable.stallMessageDataList[id] = itStallMessageData;
        }
        else
        {
            CQGameVariable.stallMessageDataList.Add(id, itStallMessageData);
        }
    }

    /// <summary>
    /// Writes the ten money_N fields into their currencies, then pkValue, exp (read as a long) and
    /// level onto the role base, and finally refreshes the currency, level-up and experience UI.
    /// </summary>
    public static void ComSetmoneyData(JsonData data)
    {
        Log.log("存储货币");
        int point = UtilJson.getInt(data, "money_1");//点卷
        int diamond = UtilJson.getInt(data, "money_2");//钻石
        int bindingDiamond = UtilJson.getInt(data, "money_3");//绑定钻石
        int gold = UtilJson.getInt(data, "money_4");//金币
        int silver = UtilJson.getInt(data, "money_5");//银币
        int adamant = UtilJson.getInt(data, "money_6");//荣誉
        int prestige = UtilJson.getInt(data, "money_7");//声望
        int godPoint = UtilJson.getInt(data, "money_8");//神域
        int exp = UtilJson.getInt(data, "money_9");//经验
        int recharge = UtilJson.getInt(data, "money_10");//充值经验
        UtilJsonData.setCqCurrency(cqCurrency.point, point);
        UtilJsonData.setCqCurrency(cqCurrency.diamond, diamond);
        UtilJsonData.setCqCurrency(cqCurrency.bindingDiamond, bindingDiamond);
        UtilJsonData.setCqCurrency(cqCurrency.gold, gold);
        UtilJsonData.setCqCurrency(cqCurrency.silver, silver);
        UtilJsonData.setCqCurrency(cqCurrency.adamant, adamant);
        UtilJsonData.setCqCurrency(cqCurrency.prestige, prestige);
        UtilJsonData.setCqCurrency(cqCurrency.godPoint, godPoint);
        UtilJsonData.setCqCurrency(cqCurrency.exp, exp);
        UtilJsonData.setCqCurrency(cqCurrency.recharge, recharge);
        Log.log("神域值" + godPoint);
        CQGameVariable._cqRoleBase.pkValue = UtilJson.getInt(data, "pkValue");
        CQGameVariable._cqRoleBase.exp = UtilJson.getLong(data, "exp");
        CQGameVariable._cqRoleBase.Level = UtilJson.getInt(data, "level");

        currencyCon myCurrencyCon = GameObject.FindObjectOfType<currencyCon>();
        if (myCurrencyCon != null)
            myCurrencyCon.init();
        // levelUpSign holds the last level for which the level-up UI ran, so the UI fires once per
        // increase. With levelUpSign 10, a message with level 11 shows it and sets the sign to 11;
        // a repeat message with level 11 does nothing, and a lower level never triggers it. The
        // Level assignment above must come before this check.
        if (CQGameVariable._cqRoleBase.Level > CQGameVariable._cqRoleBase.levelUpSign)
        {
            Log.log("玩家等级提升");
            roleUpUICon myRoleUpUICon = GameObject.FindObjectOfType<roleUpUICon>();
            if (myRoleUpUICon)
            {
                myRoleUpUICon.setUpLevelUI();
            }
            CQGameVariable._cqRoleBase.levelUpSign = CQGameVariable._cqRoleBase.Level;
        }
        experienceCon Myexperience = GameObject.FindObjectOfType<experienceCon>();
        // Comparing against a UnityEngine.Object null uses Unity's overloaded equality, which also
        // treats a destroyed component as null.
        if (Myexperience!=(UnityEngine.Object)null)
        {
            Myexperience.setLevel();  
        }
    }

    //组队
    public static void CommandTeamRoleList(JsonData data)
    {
        // The team is rebuilt from scratch on each message, with one DuiWuRoleData per array entry
        // in array order. reshHpImage is called only once the list is complete.
        CQGameVariable.myDuiWu = new DuiWuData();
        CQGameVariable.myDuiWu.duiwuListRole.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            DuiWuRoleData duiWu = new DuiWuRoleData();
            duiWu.initDuiWu(data[i]);
            CQGameVariable.myDuiWu.duiwuListRole.Add(duiWu);
        }
        CQGameSet.reshHpImage();
    }
    //更新排行榜队伍数据
    public static void CommandTeamLevelRkList(JsonData data)
    {
        // When the list already exists it is cleared and reused, so any holder of a reference to
        // it sees the new contents; a new list is created only on first use.
        if(CQGameVariable.TeamLevelRkDataList != null)
        {
            CQGameVariable.TeamLevelRkDataList.Clear();
        }
        else
        {
            CQGameVariable.TeamLevelRkDataList = new List<TeamLevelRkData>();
        }
        for (int i = 0; i < data.Count; i++)
        {
            TeamLevelRkData teamLevelRkData = new TeamLevelRkData();
            teamLevelRkData.initTeamLevelRkData(data[i]);
            CQGameVariable.TeamLevelRkDataList.Add(teamLevelRkData);
        }
    }
    //更新排行榜队伍数据
    public static void CommandTeamGuildRkList(JsonData data)
    {
        if (CQGameVariable.TeamGuildRkDataList != null)
        {
            CQGameVariable.TeamGuildRkDataList.Clear();
        }
        else
        {
            CQGameVariable.TeamGuildRkDataList = new List<TeamLevelRkData>();
        }
        for (int i = 0; i < data.Count; i++)
        {
            TeamLevelRkData teamLevelRkData = new TeamLevelRkData();
            teamLevelRkData.initTeamLevelRkData(data[i]);
            CQGameVariable.TeamGuildRkDataList.Add(teamLevelRkData);
        }
        // The three titles are reset before scanning. A job pair missing from this message
        // therefore ends with the bare title instead of keeping a name from an earlier message.
        CQGameVariable.firstZs = "";
        CQGameVariable.firstDs = "";
        CQGameVariable.firstFs = "";
        // Each scan takes the first entry, in received order, whose job is in its pair: warrior or
        // assassin for firstZs, priest or bowArcher for firstDs, and mage or poisonMagic for
        // firstFs. For example, entries [mage A, warrior B] give firstZs "第一战士-B", firstFs
        // "第一法师-A" and firstDs "第一道士".
        for(int i = 0;i < CQGameVariable.TeamGuildRkDataList.Count;i++)
        {
            if(CQGameVariable.TeamGuildRkDataList[i].Job == (int)roleProfessional.warrior|| CQGameVariable.TeamGuildRkDataList[i].Job == (int)roleProfessional.assassin)
            {
                CQGameVariable.firstZs = CQGameVariable.TeamGuildRkDataList[i].Name;
                break;
            }
        }

        for (int i = 0; i < CQGameVariable.TeamGuildRkDataList.Count; i++)
        {
            if (CQGameVariable.TeamGuildRkDataList[i].Job == (int)roleProfessional.priest || CQGameVariable.TeamGuildRkDataList[i].Job == (int)roleProfessional.bowArcher)
            {
                CQGameVariable.firstDs = CQGameVariable.TeamGuildRkDataList[i].Name;
                break;
            }
        }

        for (int i = 0; i < CQGameVariable.TeamGuildRkDataList.Count; i++)
        {
            if (CQGameVariable.TeamGuildRkDataList[i].Job == (int)roleProfessional.mage || CQGameVariable.TeamGuildRkDataList[i].Job == (int)roleProfessional.poisonMagic)
            {
                CQGameVariable.firstFs = CQGameVariable.TeamGuildRkDataList[i].Name;
                break;
            }
        }
        // An empty name leaves the bare title; otherwise the name is appended after a hyphen.
        if (CQGameVariable.firstZs == "")
        {
            CQGameVariable.firstZs = "第一战士";

        }else
        {
            CQGameVariable.firstZs = "第一战士-" + CQGameVariable.firstZs;
        }

        if (CQGameVariable.firstFs == "")
        {
            CQGameVariable.firstFs = "第一法师";
        }
        else
        {
            CQGameVariable.firstFs = "第一法师-" + CQGameVariable.firstFs;
        }
        if (CQGameVariable.firstDs == "")
        {
            CQGameVariable.firstDs = "第一道士";
        }
        else
        {
            CQGameVariable.firstDs = "第一道士-" + CQGameVariable.firstDs;
        }
        // ChangeFirstName is called only after all three strings have their final values.
        BriraTroHelper.instance.ChangeFirstName();
    }
    //更新排行榜队伍数据
    public static void CommandTeamEnRkList(JsonData data)
    {
        // Uses the same clear-or-create refill as the other ranking lists, writing into
        // TeamGuildfightRkData.
        if(CQGameVariable.TeamGuildfightRkData != null)
        {
            CQGameVariable.TeamGuildfightRkData.Clear();
        }
        else
        {
            CQGameVariable.TeamGuildfightRkData = new List<TeamLevelRkData>();
        }
        for (int i = 0; i < data.Count; i++)
        {
            TeamLevelRkData teamLevelRkData = new TeamLevelRkData();
            teamLevelRkData.initTeamLevelRkData(data[i]);
            CQGameVariable.TeamGuildfightRkData.Add(teamLevelRkData);
        }
    }
    //更新物品列表
    public static void CommandDropItemList(JsonData data)
    {
        // Each entry is parsed and passed to shuachuItem, whose result becomes the item's Self,
        // before the GridId check runs. If the GridId is already in allItemDropDic, the earlier
        // entry is kept and only an error is logged. The dictionary isn't cleared here, so drops
        // accumulate across messages.
        for(int i = 0;i < data.Count;i++)
        {
            CQItemData itemData = new CQItemData(data[i]);
            itemData.Self = BriraTroHelper.instance.shuachuItem(itemData);
            if (CQGameVariable.allItemDropDic.ContainsKey(itemData.GridId) == false)
            {
                CQGameVariable.allItemDropDic.Add(itemData.GridId, itemData);
            }
            else
            {
                Log.error("包含过了");
            }
           
        }
    }
    //更新行会数据
    public static void ComMyCQGuildData(JsonData data)
    {
        // The previous guild object is discarded and a new one is built from this message.
        CQGameVariable.myCQGuildData = new CQGuildData(data);
        Log.log("行会id" + CQGameVariable.myCQGuildData.Id);
        //更新行会修改的名字极其颜色
        experienceCon.Instance.setGuildName();
    }
    //更新行会数据
    public static void ComMyCQGuildRoleData(JsonData data)
    {
        Log.error(data.Count + "======sfdsfsdfsfd");
        // Members are replaced wholesale in received order. myCQGuildData must already exist when
        // this runs; ComMyCQGuildData is what creates it.
        CQGameVariable.myCQGuildData.cqguildRoleList.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            CQGuildRoleData itCQGuildRoleData = new CQGuildRoleData(data[i]);
            CQGameVariable.myCQGuildData.cqguildRoleList.Add(itCQGuildRoleData);
        }
        CQGameSet.reshHpImage();
    }

    //是否有队伍角色
    public static bool havaZuDuiRole(int roleId)
    {
        // Returns false when no team exists; otherwise it does a linear scan by RoleId.
        if (CQGameVariable.myDuiWu != null)
        {
            foreach (DuiWuRoleData itDuiWu in CQGameVariable.myDuiWu.duiwuListRole)
            {
                if (itDuiWu.RoleId == roleId)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// The guild counterpart of havaZuDuiRole: returns false when myCQGuildData is null, and
    /// otherwise scans cqguildRoleList.
    /// </summary>
    public static bool haveGuildRole(int roleId)
    {
        if (CQGameVariable.myCQGuildData != null)
        {
            foreach (CQGuildRoleData itCQGuild in CQGameVariable.myCQGuildData.cqguildRoleList)
            {
                if (roleId == itCQGuild.RoleId)
                {
                    return true;
                }
            }
        }
        return false;
    }
    //行会添加角色
    public static void addGuildRole(JsonData data)
    {
        // index tracks the position of the current foreach element, so a matching member can be
        // overwritten in place.
        int index = 0;
        CQGuildRoleData itCQGuildRoleData = new CQGuildRoleData(data);
        if(itCQGuildRoleData.RoleId == CQGameVariable._cqRoleBase.id)
        {
            //是我自己  就走主角的过程(从数据库中读取行会信息)
            getGuildMumbers();
            //退出
            return;
        }
        // For any role other than the local one, guild data is created if missing. An existing
        // member with the same RoleId is replaced at its position; otherwise the new member is
        // appended.
        if (CQGameVariable.myCQGuildData == null)
            CQGameVariable.myCQGuildData = new CQGuildData();
        if(CQGameVariable.myCQGuildData.cqguildRoleList != null)
        {
            foreach (CQGuildRoleData itCQGuild in CQGameVariable.myCQGuildData.cqguildRoleList)
            {
                if (itCQGuild.RoleId == itCQGuildRoleData.RoleId)
                {
                    CQGameVariable.myCQGuildData.cqguildRoleList[index] = itCQGuildRoleData;
                    // Returning straight after the assignment stops the foreach from moving on
                    // over the list it just modified.
                    return;
                }
                index++;
            }
        }
        CQGameVariable.myCQGuildData.cqguildRoleList.Add(itCQGuildRoleData);
    }
    //行会角色列表
    public static void getGuildMumbers()
    {
        // Sends a guild.getGuildMumbers command with no extra fields; nothing here waits for a
        // reply.
        JsonCommand jc = new JsonCommand("guild.getGuildMumbers");
        GameAuxiliary.sendData(jc);
    }
    //删除行会角色
    public static void delMyCQGuildRoleId(int id)
    {
        // Removes the first member with this RoleId, and an unknown id leaves the list unchanged.
        // The immediate return matters, because continuing a foreach after Remove on a List
        // throws.
        foreach (CQGuildRoleData itCQGuild in CQGameVariable.myCQGuildData.cqguildRoleList)
        {
            if (id == itCQGuild.RoleId)
            {
                CQGameVariable.myCQGuildData.cqguildRoleList.Remove(itCQGuild);
                return;
            }
        }
    }
    //加入行会消息
    public static void ComCQGuildJoinData(JsonData data)
    {
        // Entries are kept as raw JsonData rather than parsed into guild objects. The list is
        // cleared first so it mirrors only the latest message.
        CQGameVariable.getGuildList.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            CQGameVariable.getGuildList.Add(data[i]);
        }
    }
    //行会申请列表消息
    public static void ComCQGuildApplyData(JsonData data)
    {
        Log.error("进来");
        // Applies the same raw-JsonData replacement as the join list, but for applications.
        CQGameVariable.getGuildApplyList.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            CQGameVariable.getGuildApplyList.Add(data[i]);
        }
    }
    //添加私聊玩家
    public static void addPrivatePlayerData(int id,privatePlayerData itData)
    {
        // Works as an upsert: a second call with the same id replaces the stored player.
        if (CQGameVariable.privateDataList.ContainsKey(id))
        {
            CQGameVariable.privateDataList[id] = itData;
        }
        else
        {
            CQGameVariable.privateDataList.Add(id, itData);
        }
    }
    //根据ID获取私聊玩家
    public static privatePlayerData getPrivateData(int id)
    {
        // A null result means no player is recorded under that id.
        if (CQGameVariable.privateDataList.ContainsKey(id))
        {
            return CQGameVariable.privateDataList[id];
        }
        else
        {
            return null;
        }
    }
    //删除私聊玩家
    public static void deletePlayerDatas(int id)
    {
        if (CQGameVariable.privateDataList.ContainsKey(id))
        {
            CQGameVariable.privateDataList.Remove(id);
        }
    }
    //添加私聊对话
    public static void addprivateDialogueList(int id, List<roleChatRceData> itData)
    {
        // The list object itself is stored, so later Add calls made through getPrivateDialogueList
        // append to this same list.
        if (CQGameVariable.privateDialogueList.ContainsKey(id))
        {
            CQGameVariable.privateDialogueList[id] = itData;
        }
        else
        {
            CQGameVariable.privateDialogueList.Add(id, itData);
        }
    }

    //根据按id获取私聊玩家对话
    public static List<roleChatRceData> getPrivateDialogueList(int id)
    {
        if (CQGameVariable.privateDialogueList.ContainsKey(id))
        {
            return CQGameVariable.privateDialogueList[id];
        }
        else
        {
            return null;
        }
    }
    //删除私聊玩家对话
    public static void deletePrivateDialogueList(int id)
    {
        if (CQGameVariable.privateDialogueList.ContainsKey(id))
        {
            CQGameVariable.privateDialogueList.Remove(id);
        }
    }
    //设置需要加好友玩家
    public static void setNeedPlayer(JsonData data)
    {
        // The list is cleared first. The local role is left out.
        CQGameVariable.needPlayerData.Clear();
        for (int i=0;i<data.Count;i++)
        {
            // Only the six fields below are filled; any other privatePlayerData members keep their
            // defaults.
            privatePlayerData privateData = new privatePlayerData();
            privateData.Id = UtilJson.getInt(data[i], "roleId");
            privateData.Name = UtilJson.getStr(data[i], "roleName");
            privateData.GuildName = UtilJson.getStr(data[i], "guildName");
            privateData.JobId = UtilJson.getInt(data[i], "jobs");
            privateData.Power = UtilJson.getInt(data[i], "power");
            privateData.Level = UtilJson.getInt(data[i], "level");
            if (privateData.Id!= CQGameVariable._cqRoleBase.id)
            {
                addNeedPlayerData(privateData.Id, privateData);
            }
        }
    }
    //添加需要加好友玩家
    public static void addNeedPlayerData(int id, privatePlayerData itData)
    {
        // Upserts into needPlayerData. Because setNeedPlayer clears the dictionary first, a
        // duplicate roleId within one message leaves the last entry.
        if (CQGameVariable.needPlayerData.ContainsKey(id))
        {
            CQGameVariable.needPlayerData[id] = itData;
        }
        else
        {
            CQGameVariable.needPlayerData.Add(id, itData);
        }
    }
    //根据需要加玩家ID获取
    public static privatePlayerData getPrivatePlayerDatat(int id)
    {
        if (CQGameVariable.needPlayerData.ContainsKey(id))
        {
            return CQGameVariable.needPlayerData[id];
        }
        else
        {
            return null;
        }
    }

    //添加聊天
    public static void addChatDialogueList(int id, List<roleChatRceData> itData)
    {
        // Channel lists are keyed by channel number, unlike the private lists, which are keyed by
        // roleId.
        if (CQGameVariable.chatDialogueList.ContainsKey(id))
        {
            CQGameVariable.chatDialogueList[id] = itData;
        }
        else
        {
            CQGameVariable.chatDialogueList.Add(id, itData);
        }
    }

    //根据按id获取
    public static List<roleChatRceData> getChatDialogueList(int id)
    {
        if (CQGameVariable.chatDialogueList.ContainsKey(id))
        {
            return CQGameVariable.chatDialogueList[id];
        }
        else
        {
            return null;
        }
    }

    //删除
    public static void deleteChatDialogueList(int id)
    {
        if (CQGameVariable.chatDialogueList.ContainsKey(id))
        {
            CQGameVariable.chatDialogueList.Remove(id);
        }
    }

    //聊天设置
    public static void setChatData(JsonData data)
    {
        // Every message, whatever its channel, is first appended to noticeChatList and sent to the
        // main chat view. Channel 5 is then filed per sender roleId in the private lists, and any
        // other channel is filed per channel number. chatCon receives the message last.
        roleChatRceData ChatData = new roleChatRceData(data);
        CQGameVariable.noticeChatList.Add(ChatData);

        mainViewChatCon MainviewchatCon = GameObject.FindObjectOfType<mainViewChatCon>();
        if (MainviewchatCon != null)
        {
            MainviewchatCon.setSendStr(ChatData);
        }
        int iType = UtilJson.getInt(data, "channel");
        int Id = UtilJson.getInt(data, "roleId");
        if (iType == 5)
        {
            Log.log("接受到私聊数据");
            roleChatRceData itData = new roleChatRceData(data);
            // The first message from a sender creates its list; later messages append to the
            // stored list in place.
            if (getPrivateDialogueList(Id) != null)
            {
                getPrivateDialogueList(Id).Add(itData);
            }
            else
            {
                List<roleChatRceData> itList = new List<roleChatRceData>();
                itList.Add(itData);
                addprivateDialogueList(Id, itList);
            }
            //私聊玩家存在
            if (getPrivateData(Id) != null)
            {
                Log.log("该私聊玩家存在");
                getPrivateData(Id).IsRead = 1;
                privateChatScreenCon MyprivateChatScreenCon = GameObject.FindObjectOfType<privateChatScreenCon>();
                if (MyprivateChatScreenCon != null)
                {
                    MyprivateChatScreenCon.setHeadListRead();
                }
            }
            else
            {
                Log.log("该私聊玩家不存在");
                Log.log("添加玩家数据");
                privatePlayerData MyprivatePlayerData = new privatePlayerData();
                MyprivatePlayerData.Id = UtilJson.getInt(data, "roleId");
                MyprivatePlayerData.Name = UtilJson.getStr(data, "roleName");
                MyprivatePlayerData.GuildName = "";
                MyprivatePlayerData.JobId = UtilJson.getInt(data, "job");
                addPrivatePlayerData(MyprivatePlayerData.Id, MyprivatePlayerData);
                getPrivateData(Id).IsRead = 1;
                privateChatScreenCon MyprivateChatScreenCon = GameObject.FindObjectOfType<privateChatScreenCon>();
                if (MyprivateChatScreenCon != null)
                {
                    MyprivateChatScreenCon.setPrivateItem();
                }
            }
        }
        else
        {
            Log.log("添加到聊天记录中");
            // Any other channel is filed under its channel number.
            roleChatRceData itData = new roleChatRceData(data);
            if (getChatDialogueList(iType) != null)
            {
                getChatDialogueList(iType).Add(itData);
            }
            else
            {
                List<roleChatRceData> itList = new List<roleChatRceData>();
                itList.Add(itData);
                addChatDialogueList(iType, itList);
            }
        }
        chatCon MyChatCon = GameObject.FindObjectOfType<chatCon>();
        if (MyChatCon != null)
        {
            MyChatCon.setChatData(ChatData);
        }
    }

    public static void setAllWareData(JsonData data)
    {
        // A null message does nothing, not even the warehouse refresh. Items are merged by Id into
        // allWareItems without clearing it, so items missing from this message stay.
        if (data != null)
        {
            for (int i = 0; i < data.Count; i++)
            {
                CQPackData itCQpack = new CQPackData(data[i]);
                addAllWareItems(itCQpack.Id, itCQpack);
            }
            warehouseCon MywarehouseCon = GameObject.FindObjectOfType<warehouseCon>();
            if (MywarehouseCon != null)
            {
                MywarehouseCon.initialize();
            }
        }
    }

    public static void addAllWareItems(int id, CQPackData itData)
    {
        // Works as an upsert keyed by item Id.
        if (CQGameVariable.allWareItems.ContainsKey(id))
        {
            CQGameVariable.allWareItems[id] = itData;
        }
        else
        {
            CQGameVariable.allWareItems.Add(id, itData);
        }
    }
    //根据ID获取仓库物品
    public static CQPackData getWareItem(int id)
    {
        if (CQGameVariable.allWareItems.ContainsKey(id))
        {
            return CQGameVariable.allWareItems[id];
        }
        else
        {
            return null;
        }
    }
    //删除
    public static void delWareItem(int id)
    {
        // The backpack UI is told to refresh even when the id was not present.
        if (CQGameVariable.allWareItems.ContainsKey(id))
        {
            CQGameVariable.allWareItems.Remove(id);
        }
        independCommonBackPack mybackPack = GameObject.FindObjectOfType<independCommonBackPack>();
        if(mybackPack !=null)
        {
            mybackPack.commadBraek();
        }

    }
    //仓库转道具栏发送命令
    public static void setMoveToWare(JsonData data)
    {
        // The item is added to the warehouse under its Id, and then the same Id is removed from
        // the bag data. Without a "ware" node nothing changes.
        if (UtilJson.hasNode(data, "ware"))
        {
            CQPackData itCQpack = new CQPackData(UtilJson.getData(data, "ware"));
            UtilJsonCommandData.addAllWareItems(itCQpack.Id, itCQpack);
            UtilJsonData.deletePropData(itCQpack.Id);
        }
    }

    public static void moveToBag(JsonData data)
    {
        // This is the reverse move: the item is added to the bag first, then delWareItem removes
        // it from the warehouse and refreshes the backpack UI.
        if (UtilJson.hasNode(data, "bag"))
        {
            CQPackData itCQpack = new CQPackData(UtilJson.getData(data, "bag"));
            UtilJsonData.propsAdd(itCQpack.Id, itCQpack);
            UtilJsonCommandData.delWareItem(itCQpack.Id);
        }
    }

    public static void CommandLogin(JsonData data)
    {
        // Both locals start as new empty JsonData objects and are replaced only when the matching
        // node exists.
        JsonData roleInfoData = new JsonData();
        JsonData settingData = new JsonData();
        //登陆以后roleInfo  角色信息
        if (UtilJson.hasNode(data, "roleInfo"))
        {
            roleInfoData = UtilJson.getData(data, "roleInfo");
            if (UtilJson.hasNode(roleInfoData, "autoYaoStr"))
            {
                // The raw autoYaoStr is kept, and CommanAutoYaoSet also parses it into
                // autoYaoList.
                CQGameVariable.autoYaoStr = UtilJson.getStr(roleInfoData, "autoYaoStr");
                CQGameVariable.autoYaoList = BriraTroHelper.CommanAutoYaoSet(CQGameVariable.autoYaoStr);
            }
            if (UtilJson.hasNode(roleInfoData, "roleSetting"))
            {
                settingData = UtilJson.getData(roleInfoData, "roleSetting");
                if (UtilJson.hasNode(settingData, "attackType"))
                {
                    // The stored integer is cast directly to AttackType.
                    CQGameVariable._cqAttacType = (AttackType)UtilJson.getInt(settingData, "attackType");
                }
                // pickupStr is read from the top-level message, not from roleSetting, and only
                // when roleSetting is present.
                if (UtilJson.hasNode(data, "pickupStr")){
                    CQGameVariable.equipstr = UtilJson.getStr(data, "pickupStr");
                    CQGameSet.setPickStrList(CQGameVariable.equipstr);
                }
            }
        }
        // Coins are applied through ComSetmoneyData, so login also runs its level-up check against
        // levelUpSign.
        if (UtilJson.hasNode(data, "roleCoin"))
            {
                ComSetmoneyData(UtilJson.getData(data, "roleCoin"));
            }
    }

    //设置拾取物品
    public static void setGetPickup(JsonData data)
    {
        JsonData otherData = UtilJson.getData(data, "otherRole");
        JsonData settingData = UtilJson.getData(data, "roleSetting");
        // A non-empty pickupStr in roleSetting takes priority; otherwise the value comes from a
        // fixed row of the system_setting table. If that row isn't found, equipstr keeps its
        // previous value and setPickStrList is called with it.
        if (UtilJson.hasNode(settingData,"pickupStr")&& UtilJson.getStr(settingData, "pickupStr") != "")
        {
            CQGameVariable.equipstr = UtilJson.getStr(settingData, "pickupStr");
            CQGameSet.setPickStrList(CQGameVariable.equipstr);
        }
        else
        {
            WW.system_setting itTable = GameData.getInstance.getTableByID<system_setting>(TABLE_NAME.system_setting, 33);
            if (itTable!=null)
            {
                CQGameVariable.equipstr = itTable.Values;
            }
            CQGameSet.setPickStrList(CQGameVariable.equipstr);
        }
    }



    //设置官位信息
    public static void setGovernment(JsonData data)
    {
        // The list is cleared and refilled in received order, and then refreshGovernmentName is
        // called.
        if (CQGameVariable.governmentDataList != null)
        {
            CQGameVariable.governmentDataList.Clear();
        }
        for(int i = 0;i< data.Count;i++)
        {
            governmentData itGovernmentData = new governmentData(data[i]);
            CQGameVariable.governmentDataList.Add(itGovernmentData);
        }
        CQGameSet.refreshGovernmentName();
    }

    public static void setViewFriends(JsonData data)
    {
        // Friends are merged by Id without clearing, so entries missing from this message stay
        // until delFirendsData removes them.
        for(int i = 0;i < data.Count;i++)
        {
            friendData itData = new friendData(data[i]);
            addFirendsData(itData.Id, itData);
        }
    }

    public static void addFirendsData(int id, friendData it)
    {
        if (CQGameVariable.friendDataList.ContainsKey(id))
        {
            CQGameVariable.friendDataList[id] = it;
        }
        else
        {
            CQGameVariable.friendDataList.Add(id, it);
        }
    }

    public static void delFirendsData(int id)
    {
        // An id that isn't present is ignored.
        if (CQGameVariable.friendDataList.ContainsKey(id))
        {
            CQGameVariable.friendDataList.Remove(id);
        }
    }
}
