/*
 * Turns server replies for role commands into client state. Each public method takes a
 * JsonReceiveData and, when isSuccess() holds, pulls named nodes out of Data. It then hands them
 * to UtilJsonData handlers or writes fields on GameVariable and GameInit. Optional nodes are
 * tested with UtilJson.hasNode first, while others are read directly. Most methods return
 * isSuccess() so the caller sees the server's verdict; handleLogin instead always returns true. A
 * few box and team methods apply roleBox or roleTeam outside the success check, so those nodes are
 * used whenever present.
 */
using LitJson;
using System;
using System.Collections.Generic;

// 命令文件添加写这里
namespace WW
{
    /// <summary>
    /// Every method has the same shape, taking a JsonReceiveData and returning bool. The class has
    /// no fields, so the state it changes lives in GameVariable, GameInit and whatever the
    /// UtilJsonData handlers write.
    /// </summary>
    public class RoleCommandHandlerCOC : IJsonCommandHandler
    {

        /// <summary>
        /// 使用商城的宝箱0006
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool openShopBox(JsonReceiveData receiveData)
        {
            // roleMoney and roleCards are both optional here, so a reply may carry either, both or
            // neither; a failed reply changes nothing.
            if (receiveData.isSuccess())
            {

                Log.log("使用商城的宝箱");
                JsonData data = receiveData.Data;
                if (UtilJson.hasNode(receiveData.Data, "roleMoney"))
                {
                    UtilJsonData.roleMoneyHandle(UtilJson.getData(receiveData.Data, "roleMoney"));
                }
                if (UtilJson.hasNode(data, "roleCards"))
                {
                    UtilJsonData.roleCardsHandle(UtilJson.getData(receiveData.Data, "roleCards"));
                }
            }
            // The return mirrors the server's success flag rather than whether any node was found,
            // so a successful reply with no roleMoney or roleCards still reports true.
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 获得角色的动物信息0006
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleCards(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only roleCards is read; a successful reply without it leaves card state as it
                // was and still returns true.
                if (UtilJson.hasNode(receiveData.Data, "roleCards"))
                {
                    UtilJsonData.roleCardsHandle(UtilJson.getData(receiveData.Data, "roleCards"));
                }
            }

            return receiveData.isSuccess();
        }
        /// <summary>
        /// 获得角色的钱0006
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleMoney(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Same pattern as getRoleCards but for the money node alone; nothing else in the
                // reply is applied.
                if (UtilJson.hasNode(receiveData.Data, "roleMoney"))
                {
                    UtilJsonData.roleMoneyHandle(UtilJson.getData(receiveData.Data, "roleMoney"));
                }
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 领取任务奖励(任务id传字符串)0006
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool receiveTaskAward(JsonReceiveData receiveData)
        {
            // On success up to three optional nodes are checked in order: roleMoney, then the
            // single roleCard (sent to roleCardSingleHandle, not the list handler), then
            // endTaskId.
            if (receiveData.isSuccess())
            {
                if (UtilJson.hasNode(receiveData.Data, "roleMoney"))
                {
                    UtilJsonData.roleMoneyHandle(UtilJson.getData(receiveData.Data, "roleMoney"));
                }

                if (UtilJson.hasNode(receiveData.Data, "roleCard"))
                {
                    UtilJsonData.roleCardSingleHandle(UtilJson.getData(receiveData.Data, "roleCard"));
                }

                if (UtilJson.hasNode(receiveData.Data, "endTaskId"))
                {
                    JsonData roleEndTaskIds_Data =
                    UtilJson.getData(receiveData.Data, "endTaskId");

                    string s = UtilJson.getStr(receiveData.Data, "roleEndTaskId");
                    if (s != "")
                    {
                        Log.log("刷新完成任务领取数据" + GameVariable.Roler.Ex.EndTaskStr);

                    }

                }
            }
            else
            {
                // A failed request only logs; money, card and task data stay untouched.
                Log.log("没有收到任务奖励");
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 获得剧情数据
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleStory(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("剧情");
                // roleStory is read without a hasNode check here, unlike getRoleGo1, which guards
                // the same node before passing it to the same handler.
                UtilJsonData.roleRoleStoryHandele(UtilJson.getData(receiveData.Data, "roleStory"));

            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 观看剧情的奖励宝箱
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleStoryStarReward(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("剧情奖励");
            }
            return receiveData.isSuccess();

        }




        /// <summary>
        /// 获得任务情况
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleTask(JsonReceiveData receiveData)
        {
            // The log line is written before the success check, so it also appears for failed
            // replies; roleTask is then passed straight to roleTaskHandle without a presence
            // check.
            Log.log("获得任务情况");
            if (receiveData.isSuccess())
            {
                UtilJsonData.roleTaskHandle(UtilJson.getData(receiveData.Data, "roleTask"));
            }
            return receiveData.isSuccess();
        }



        /// <summary>
        /// 角色使用经验buff0006
        /// </summary>
        /// <returns></returns>
        public bool useExpItem(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // roleCard and roleItem are expected together. Each goes to its single-entry
                // handler without hasNode, card first, then item.
                UtilJsonData.roleCardSingleHandle(UtilJson.getData(receiveData.Data, "roleCard"));
                UtilJsonData.roleItemSingleHandle(UtilJson.getData(receiveData.Data, "roleItem"));

            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 角色卡升星0006
        /// </summary>
        /// <returns></returns>
        public bool updateCardStar(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("升星命令");
                // The upgraded card is applied before the money node, and neither is guarded by
                // hasNode.
                UtilJsonData.roleCardSingleHandle(UtilJson.getData(receiveData.Data, "roleCard"));
                UtilJsonData.roleMoneyHandle(UtilJson.getData(receiveData.Data, "roleMoney"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 角色的物品0006
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleItemList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJsonData.roleItemHandle(UtilJson.getData(receiveData.Data, "roleItemList"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 角色的物品0006
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool buyItem(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Same handling as getRoleItemList: the whole roleItemList node goes to
                // roleItemHandle, so a purchase reply refreshes items the same way a fetch does.
                UtilJsonData.roleItemHandle(UtilJson.getData(receiveData.Data, "roleItemList"));
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 角色更改头像
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool changeHeadPic(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // GameVariable.Roler is assigned whatever roleInfoHandle returns for the roleInfo
                // node (second argument true), instead of this method setting the head picture
                // field itself.
                GameVariable.Roler = UtilJsonData.roleInfoHandle(
                UtilJson.getData(receiveData.Data, "roleInfo"), true);
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 加钱0006
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool addMoneyTemp(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only the money node is applied, read without hasNode.
                UtilJsonData.roleMoneyHandle(UtilJson.getData(receiveData.Data, "roleMoney"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 角色换昵称
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool changeNickName(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only nickname is taken from roleInfo and written into the existing Roler.Data;
                // unlike changeHeadPic, GameVariable.Roler itself is not reassigned.
                string nickname = UtilJson.getStr(UtilJson.getData(receiveData.Data, "roleInfo"), "nickname");
                GameVariable.Roler.Data.Nickname = nickname;

            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 新加引导
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool addRoleGuide(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // guideEndStr is a string field inside the roleGuide node and is passed to
                // roleguideEndStrList as is; getRoleGo1 uses the same path during its bulk load.
                UtilJsonData.roleguideEndStrList(UtilJson.getStr(UtilJson.getData(receiveData.Data, "roleGuide"), "guideEndStr"));
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        ///  角色领取日常宝箱
        /// </summary>
        public bool goRoleActivityBoxDaily(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("打开玩家活动宝箱数据");
                // Diamond and gold arrive as top-level ints and each is handed to setCoin as the
                // full value read from the reply, not a difference computed here. For example,
                // MoneyGold 1200 is passed as 1200 whatever the previous gold was.
                GameVariable.Roler.setCoin(coin_type.MoneyDiamond,
                    UtilJson.getInt(receiveData.Data, "MoneyDiamond"));
                GameVariable.Roler.setCoin(coin_type.MoneyGold,
                    UtilJson.getInt(receiveData.Data, "MoneyGold"));

                //处理日常宝箱数据
                UtilJsonData.roleActivityHandle(
                    UtilJson.getData(receiveData.Data, "roleActivityBoxDaily"));

                // Cards are optional in this reply, while the coin fields and roleActivityBoxDaily
                // are read unconditionally.
                if (UtilJson.hasNode(receiveData.Data, "roleCards"))
                {
                    UtilJsonData.roleCardsHandle(UtilJson.getData(receiveData.Data, "roleCards"));
                }

            }
            return receiveData.isSuccess();
        }

        /// <summary>
        ///  角色领取活动宝箱
        /// </summary>
        public bool getRoleActivityBoxDaily(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("获得活动宝箱");

                //处理日常宝箱数据 不管是1 还是 2 
                UtilJsonData.roleActivityHandle(
                    UtilJson.getData(receiveData.Data, "roleActivityBoxDaily"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 转到排行榜数据
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getTopList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("处理排行榜数据");


                // topList is converted to a List<roleTop> first and then passed to addTopList
                // together with the integer topType. For example, topType 2 with three entries
                // calls addTopList(2, a list of 3).
                List<roleTop> roleTops = UtilJsonData.RoleTopList(UtilJson.getData(receiveData.Data, "topList"));
               int topTypeint =    UtilJson.getInt(receiveData.Data, "topType");
                Log.log("toptype类型");
                GameVariable.Roler.Ex.addTopList(topTypeint,roleTops);

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 战斗结果
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleResult(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Battle result data is applied first. roleInfo is then converted and stored on
                // GameVariable.RoleResult.Roler, not on GameVariable.Roler.
                UtilJsonData.roleResultHandle(UtilJson.getData(receiveData.Data, "roleResult"));
                JsonData roleInfoData =
                         UtilJson.getData(receiveData.Data, "roleInfo");
                GameVariable.RoleResult.Roler =
                    UtilJsonData.roleInfoHandle(roleInfoData, true);//数据为替代关系

                // GuildRole is set to null when the node is absent, so a guild role from an
                // earlier result does not carry over into this one.
                if (UtilJson.hasNode(receiveData.Data, "guildRole"))
                {

                    JsonData guildRoleData =
          UtilJson.getData(receiveData.Data, "guildRole");
                    GameVariable.RoleResult.GuildRole =
                        UtilJsonData.roleOtherBaseHandle(guildRoleData);
                }
                else
                {
                    GameVariable.RoleResult.GuildRole = null;
                }
            }

            return receiveData.isSuccess();
        }


        /// <summary>
        /// 解开战斗宝箱 用 钻石 gold
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool unlockFightBoxByMoney(JsonReceiveData receiveData)
        {
            // Coins and the optional cards are applied only when the request succeeded.
            if (receiveData.isSuccess())
            {
                GameVariable.Roler.setCoin(coin_type.MoneyDiamond,
                    UtilJson.getInt(receiveData.Data, "MoneyDiamond"));
                GameVariable.Roler.setCoin(coin_type.MoneyGold,
                    UtilJson.getInt(receiveData.Data, "MoneyGold"));
                if (UtilJson.hasNode(receiveData.Data, "roleCards"))
                {
                    UtilJsonData.roleCardsHandle(
                    UtilJson.getData(receiveData.Data, "roleCards"));
                }
            }

            // roleBox sits outside the success check: whenever the node is present it is applied,
            // even if isSuccess() is false.
            if (UtilJson.hasNode(receiveData.Data, "roleBox"))
            {
                UtilJsonData.roleBoxHandle(
                UtilJson.getData(receiveData.Data, "roleBox"));
            }


            return receiveData.isSuccess();
        }


        /// <summary>
        /// 使用战斗宝箱结束
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool unlockFightBoxEnd(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

                GameVariable.Roler.setCoin(coin_type.MoneyDiamond,
                    UtilJson.getInt(receiveData.Data, "MoneyDiamond"));
                GameVariable.Roler.setCoin(coin_type.MoneyGold,
                    UtilJson.getInt(receiveData.Data, "MoneyGold"));
                if (UtilJson.hasNode(receiveData.Data, "roleCards"))
                {
                    UtilJsonData.roleCardsHandle(
                    UtilJson.getData(receiveData.Data, "roleCards"));
                }
            }


            // As in unlockFightBoxByMoney, roleBox is applied whenever present, whatever the
            // success flag.
            if (UtilJson.hasNode(receiveData.Data, "roleBox"))
            {
                UtilJsonData.roleBoxHandle(
                UtilJson.getData(receiveData.Data, "roleBox"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 打开战斗宝箱
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool unlockFightBox(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }
            // Only roleBox is handled, and only by presence, so the box update does not depend on
            // the returned flag.
            if (UtilJson.hasNode(receiveData.Data, "roleBox"))
            {
                UtilJsonData.roleBoxHandle(
                UtilJson.getData(receiveData.Data, "roleBox"));
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 获得2个宝箱的信息
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleBox(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {


            }
            // Box data is applied whenever present; the result still reports the server's success
            // flag.
            if (UtilJson.hasNode(receiveData.Data, "roleBox"))
            {
                UtilJsonData.roleBoxHandle(
                UtilJson.getData(receiveData.Data, "roleBox"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 保存战斗阵容
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool saveTeam(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {

            }
            // roleTeam is applied whenever present, independent of isSuccess(); the return value
            // still reports the server's flag.
            if (UtilJson.hasNode(receiveData.Data, "roleTeam"))
            {
                UtilJsonData.roleTeamHandle(
                UtilJson.getData(receiveData.Data, "roleTeam"));
            }

            return receiveData.isSuccess();
        }



        /// <summary>
        /// 卡升级
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool cardLevelUpdate(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Three nodes are applied in order: roleInfo reassigns GameVariable.Roler, then
                // roleMoney, then singleRoleCard. singleRoleCard is a different key from the
                // roleCard that other card handlers read. None of the three is checked with
                // hasNode.
                GameVariable.Roler =
                    UtilJsonData.roleInfoHandle(
                    UtilJson.getData(receiveData.Data, "roleInfo"), true);
                UtilJsonData.roleMoneyHandle(
                    UtilJson.getData(receiveData.Data, "roleMoney"));
                UtilJsonData.roleCardSingleHandle(UtilJson.getData(receiveData.Data, "singleRoleCard"));

            }

            return receiveData.isSuccess();


        }

        /// <summary>
        /// 在阵型里换位置
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool changeTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }

            return receiveData.isSuccess();
        }


        /// <summary>
        /// beginCup and getCupInfo both hand roleCup to rolerCupHandle on success; getCupInfo
        /// additionally logs GameVariable.RolerCup.Cup_type after that handler has run.
        /// </summary>
        public bool beginCup(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJsonData.rolerCupHandle(UtilJson.getData(receiveData.Data, "roleCup"));
            }
            return receiveData.isSuccess();
        }

        public bool getCupInfo(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJsonData.rolerCupHandle(UtilJson.getData(receiveData.Data, "roleCup"));
                Log.log("GameVariable.RolerCup.Cup_type " + GameVariable.RolerCup.Cup_type);
            }

            return receiveData.isSuccess();

        }



        /// <summary>
        /// 购买宝箱
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool buyBox(JsonReceiveData receiveData)
        {
            // Same coin and optional roleCards steps as unlockFightBoxEnd, but roleBox is not
            // read.
            if (receiveData.isSuccess())
            {
                JsonData data = receiveData.Data;
                GameVariable.Roler.setCoin(coin_type.MoneyDiamond,
                    UtilJson.getInt(data, "MoneyDiamond"));
                GameVariable.Roler.setCoin(coin_type.MoneyGold,
                    UtilJson.getInt(data, "MoneyGold"));
                int addMoneyDiamond = GameVariable.Roler.getCoin(coin_type.MoneyDiamond);

                if (UtilJson.hasNode(data, "roleCards"))
                {
                    UtilJsonData.roleCardsHandle(UtilJson.getData(receiveData.Data, "roleCards"));
                }
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 购买金币
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool buyGold(JsonReceiveData receiveData)
        {
            // b holds the success flag read once; it gates the coin and tip steps, while the
            // return re-reads isSuccess().
            bool b = receiveData.isSuccess();
            Log.log(b + "wefrefhdsiu");


            // Coins and the tip are applied only when the request succeeds.
            if (b)
            {
            JsonData data = receiveData.Data;
            //角色信息  返回的是钻石  
            GameVariable.Roler.setCoin(coin_type.MoneyDiamond,
                UtilJson.getInt(data, "MoneyDiamond"));

            GameVariable.Roler.setCoin(coin_type.MoneyGold,
                UtilJson.getInt(data, "MoneyGold"));
            // addMoneyGold is a separate field from MoneyGold. The balance comes from MoneyGold,
            // while addMoneyGold is only appended to the translated tip text; for example,
            // addMoneyGold 500 makes the tip end with 500.
            int addMoney = UtilJson.getInt(data, "addMoneyGold");
            UtilTips.showTips(GameTranslation.getTranslationStr(100322) + addMoney);
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 商店信息
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getShopInfo(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJsonData.roleShopHandle(UtilJson.getData(receiveData.Data, "roleShop"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 购买动物
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool buyCard(JsonReceiveData receiveData)
        {
            bool b = receiveData.isSuccess();
            Log.log(b + "wefrefhdsiu");


            if (receiveData.isSuccess())
            {

                JsonData data = receiveData.Data;

                GameVariable.Roler.setCoin(coin_type.MoneyDiamond,
                UtilJson.getInt(data,"MoneyDiamond"));

                GameVariable.Roler.setCoin(coin_type.MoneyGold,
                    UtilJson.getInt(data, "MoneyGold"));
                int addMoney = GameVariable.Roler.getCoin(coin_type.MoneyDiamond);




                // After the coins, the bought card (roleCard) and the shop (roleShop) are each
                // applied only if present, so a reply without roleShop leaves the shop state as it
                // was.
                if (UtilJson.hasNode(receiveData.Data, "roleCard"))
                {

                    UtilJsonData.roleCardSingleHandle(UtilJson.getData(receiveData.Data, "roleCard"));
                }

                if (UtilJson.hasNode(receiveData.Data, "roleShop"))
                {
                    UtilJsonData.roleShopHandle(UtilJson.getData(data, "roleShop"));
                }
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 和客户端发送ping，服务器响应
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool ping(JsonReceiveData receiveData)
        {
            // On success up to six optional nodes are processed in a fixed order, each logged with
            // Log.warn after it is handled. Data lists come before their Md5 values:
            // changeUserTask before userTaskListMd5, and changeGoods before userGoodsMd5.
            if (receiveData.isSuccess())
            {
                Log.log("dasongchenggong");
                // roleCup here is simply the whole Data object, not a cup node.
                JsonData roleCup = receiveData.Data;
                if (UtilJson.hasNode(roleCup, "changeUserTask"))
                {

                    JsonData roleEndTaskIds_Data =
                        UtilJson.getData(roleCup, "changeUserTask");
                    UtilJsonData.userTaskLists(roleEndTaskIds_Data);

                    Log.warn("ping changeUserTask " + roleEndTaskIds_Data);
                }

                if (UtilJson.hasNode(roleCup, "userTaskListMd5"))
                {
                    string sID = UtilJson.getStr(roleCup, "userTaskListMd5");
                    // The hash is stored together with the reply's Time under md5Type.UserTask;
                    // userGoodsMd5 below is stored the same way under md5Type.UserGoods.
                    GameVariable.Roler.setdataMd5(md5Type.UserTask, sID, receiveData.Time);

                    Log.warn("ping userTaskListMd5 " + sID);
                }

                if (UtilJson.hasNode(roleCup, "endUserTask"))
                {
                    string roleTask = UtilJson.getStr(roleCup, "endUserTask");
                    // endUserTask is read as a string, not as a JsonData node, and passed to
                    // userEndTaskLists.
                    UtilJsonData.userEndTaskLists(roleTask);

                    Log.warn("ping endUserTask " + roleTask);
                }


                if (UtilJson.hasNode(roleCup, "userCoin"))
                {
                    JsonData crc = UtilJson.getData(roleCup, "userCoin");
                    // The userCoin node is passed to UserCoin and then serialized with ToJson only
                    // for the log line.
                    UtilJsonData.UserCoin(crc);

                    Log.warn("ping userCoin " + crc.ToJson());
                }

                if (UtilJson.hasNode(roleCup, "changeGoods"))
                {
                    JsonData List = UtilJson.getData(roleCup, "changeGoods");

                    UtilJsonData.handleItemList(List);

                    Log.warn("ping changeGoods " + List.ToJson());


                }

                if (UtilJson.hasNode(roleCup, "userGoodsMd5"))
                {
                    string s = UtilJson.getStr(roleCup, "userGoodsMd5");
                    GameVariable.Roler.setdataMd5(md5Type.UserGoods, s, receiveData.Time);

                    Log.warn("ping userGoodsMd5 " + s);
                }
            }


            return receiveData.isSuccess();
        }


        /// <summary>
        /// The result of handleLogin is ignored; the method returns the server success flag.
        /// </summary>
        public bool tokenLogin(JsonReceiveData receiveData)
        {
            bool b = receiveData.isSuccess();
            if (b)
            {
                handleLogin(receiveData);
            }
            return receiveData.isSuccess();

        }

        /// <summary>
        /// 创建角色
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool createUser(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

                // handleLogin returns true in every case as written, so a successful create is
                // always followed by GameAuxiliary.sendPing().
                if (handleLogin(receiveData))
                {

                    GameAuxiliary.sendPing();
                }

            }


            return receiveData.isSuccess();
        }


        /// <summary>
        /// 处理登录逻辑
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool handleLogin(JsonReceiveData receiveData)
        {
            // ret is never changed, so this returns true whether or not the user node was present.
            // It does not check isSuccess() either, so callers must do that before calling it.
            bool ret = true;
            if (UtilJson.hasNode(receiveData.Data, "user"))
            {
                UtilJsonData.playerInfoHandle(UtilJson.getData(receiveData.Data, "user"));
            }
            return ret;
        }

        /// <summary>
        /// 获得角色的阵容、宝箱、引导、任务、剧情等数据
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getRoleGo1(JsonReceiveData receiveData)
        {
            // Bulk load of seven optional nodes, each applied only if present, in this order:
            // roleTeam, cupCustomRole, roleBox, roleFight, roleGuide, roleTask, roleStory. A
            // missing node skips its handler.
            if (receiveData.isSuccess())
            {
                JsonData data = receiveData.Data;

                if (UtilJson.hasNode(data, "roleTeam"))
                {
                    UtilJsonData.roleTeamHandle(UtilJson.getData(data, "roleTeam"));
                }

                if (UtilJson.hasNode(data, "cupCustomRole"))
                {
                    UtilJsonData.rolerCupCustomHandle(UtilJson.getData(data, "cupCustomRole"));
                }

                if (UtilJson.hasNode(data, "roleBox"))
                {
                    UtilJsonData.roleBoxHandle(UtilJson.getData(data, "roleBox"));
                }

                if (UtilJson.hasNode(data, "roleFight"))
                {
                    UtilJsonData.roleFight(UtilJson.getData(data, "roleFight"));
                }

                if (UtilJson.hasNode(data, "roleGuide"))
                {
                    UtilJsonData.roleguideEndStrList(
                        UtilJson.getStr(UtilJson.getData(data, "roleGuide"), "guideEndStr"));
                }

                if (UtilJson.hasNode(data, "roleTask"))
                {
                    UtilJsonData.roleTaskHandle(UtilJson.getData(data, "roleTask"));
                }

                if (UtilJson.hasNode(data, "roleStory"))
                {
                    UtilJsonData.roleRoleStoryHandele(UtilJson.getData(data, "roleStory"));
                }
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// 角色加点
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool userPointSet(JsonReceiveData receiveData)
        {
            // Returns the captured success flag; userPointReset handles userAttribute in exactly
            // the same way.
            bool ret = receiveData.isSuccess();
            if (ret)
            {

                UtilJsonData.roleAttHandle(
                    UtilJson.getData(receiveData.Data, "userAttribute"));


            }

            return ret;
        }

        /// <summary>
        /// 角色重置点数
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool userPointReset(JsonReceiveData receiveData)
        {

            bool ret = receiveData.isSuccess();
            if (ret)
            {
                UtilJsonData.roleAttHandle(
                    UtilJson.getData(receiveData.Data, "userAttribute"));
            }

            return ret;
        }


        /// <summary>
        /// 角色使用伙伴
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool usePartner(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {

                Log.warn("通讯成功......");
               
                // usePartner, delPartner and buyPartner all refresh from the whole userPartner
                // node; buyPartner also applies userCoin afterwards.
                UtilJsonData.UserPartner(UtilJson.getData(receiveData.Data, "userPartner"));
            }

            return receiveData.isSuccess();

        }
        /// <summary>
        /// 角色删除伙伴
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool delPartner(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {

                Log.warn("通讯成功......");
                //更新伙伴数据
                UtilJsonData.UserPartner(UtilJson.getData(receiveData.Data, "userPartner"));
                
            }

            return receiveData.isSuccess();

        }

        /// <summary>
        /// 阵型使用伙伴
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool usePartnerTeam(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {

                if (UtilJson.hasNode(receiveData.Data, "listUsedId"))
                {

                }
            }

            return receiveData.isSuccess();

        }

        /// <summary>
        /// 购买伙伴
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool buyPartner(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {


                UtilJsonData.UserPartner(UtilJson.getData(receiveData.Data, "userPartner"));

                UtilJsonData.UserCoin(UtilJson.getData(receiveData.Data,"userCoin"));
            }

            return receiveData.isSuccess();

        }

        /// <summary>
        /// 角色升级技能
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool upUserSkill(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {

                Log.log("角色升级技能 .通讯成功");
                JsonData data = receiveData.Data;

                // Coins are applied before skills, both without hasNode; upUserSkillOneKey repeats
                // the same two steps.
                UtilJsonData.UserCoin(
                    UtilJson.getData(data, "userCoin"));//用户货币
                UtilJsonData.userSkill(
                    UtilJson.getData(data, "userSkill"));//用户技能





            }

            return receiveData.isSuccess();

        }

        /// <summary>
        /// 角色一键升级技能
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool upUserSkillOneKey(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

                Log.log("角色一键技能升级 .通讯成功");
                JsonData data = receiveData.Data;

                UtilJsonData.UserCoin(
                    UtilJson.getData(data, "userCoin"));//用户货币
                UtilJsonData.userSkill(
                    UtilJson.getData(data, "userSkill"));//用户技能

            }
            return receiveData.isSuccess();

        }

        /// <summary>
        /// 获得战斗服务器地址
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getFightMatchServer(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // One trailing question mark is stripped before the URL is stored. Because
                // EndsWith matched, LastIndexOf finds that final character, so "abc?" becomes
                // "abc" and "abc??" becomes "abc?"; a value without the suffix is stored
                // unchanged.
                string str = UtilJson.getStr(receiveData.Data, "fightMatchServer");
                if (str.EndsWith("?"))
                {
                    str = str.Remove(str.LastIndexOf("?"), 1);
                }
                // The stored URL is overwritten on each successful reply; a failed reply leaves
                // the previous value in place.
                GameInit.fightMatchServerUrl = str;
                Log.log("GameInit.fightMatchServerUrl " + GameInit.fightMatchServerUrl);
            }



            return receiveData.isSuccess();


        }

    }


}
