/*
 * Handles server JSON replies for login, server listing, the main-server link, the mail digest
 * check, registration, ping, attribute points, partners and skills. Each handler checks
 * receiveData.isSuccess(). On success it copies fields from the reply's Data into GameVariable
 * state or passes sub-nodes to UtilJsonData parsers. Most handlers return the success flag, but
 * linkMainServer returns true in every case. tokenLogin and createUser both go through
 * handleLogin, which loads the user node and reports whether the account is not new; they send a
 * ping only then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace WW
{
    public class UserCommandHandlerCOC : IJsonCommandHandler
    {
        /// <summary>
        /// Returns only the success flag; no reply data is read here.
        /// </summary>
        public bool loginUser(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();



            return receiveData.isSuccess();
        }
        public bool loginUserByPlatform(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();


            return receiveData.isSuccess();
        }
        /// <summary>
        /// Unlike loginUser, a successful reply here is passed to handleLogin. Its new-user result
        /// is ignored, and no ping is sent.
        /// </summary>
        public bool loginUserByPlatType(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                handleLogin(receiveData);
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// On success, both server lists are created or emptied before being filled. A reply
        /// without loginServers or ServerGame therefore leaves that list empty instead of keeping
        /// entries from an earlier call.
        /// </summary>
        public bool getGameServerList(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {

                if (GameVariable.Game_Data_03.Servers_Box == null)
                {
                    GameVariable.Game_Data_03.Servers_Box = new List<WWServers>();
                }
                else
                {
                    GameVariable.Game_Data_03.Servers_Box.Clear();
                }

                if (GameVariable.Game_Data_03.My_Servers_box == null)
                {
                    GameVariable.Game_Data_03.My_Servers_box = new List<WWServers>();
                }
                else
                {
                    GameVariable.Game_Data_03.My_Servers_box.Clear();
                }


                // serverId and recServerId are written only when their nodes are present, so a
                // missing node keeps the earlier value.
                if (UtilJson.hasNode(receiveData.Data, "serverId"))
                {
                    GameVariable.Game_Data_03.serverId = UtilJson.getInt(receiveData.Data, "serverId");
                }

                if (UtilJson.hasNode(receiveData.Data, "recServerId"))
                {
                    GameVariable.Game_Data_03.recServerId = UtilJson.getInt(receiveData.Data, "recServerId");
                }

                UtilJson.hasNode(receiveData.Data, "serverTime");

                if (UtilJson.hasNode(receiveData.Data, "loginServers"))
                {
                    // The parsed list replaces the emptied one rather than being appended to it.
                    GameVariable.Game_Data_03.My_Servers_box = UtilJsonData.get_loginServers_data(receiveData);

                }

                if (UtilJson.hasNode(receiveData.Data, "ServerGame"))
                {
                    GameVariable.Game_Data_03.Servers_Box = UtilJsonData.get_serversareaName_data(receiveData);
                    Log.log("ServerGame " + GameVariable.Game_Data_03.Servers_Box.Count);
                }



                // The scene lookup runs after both lists are stored, so getBaseUrl_Net_Ok sees the
                // new data. If no active init_4_Server_selection object exists, the lists are
                // still updated and nothing else happens.
                init_4_Server_selection rr = UnityEngine.Object.FindObjectOfType<init_4_Server_selection>();
                if (rr != null)
                {
                    rr.getBaseUrl_Net_Ok(receiveData);
                    Log.warn("成功取得 4号控制脚本, 开始更新服务器数据");
                }

            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 连接到主服务器
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool linkMainServer(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

                JsonData Data = receiveData.Data;
                // On success the token node is read without a hasNode check, unlike the optional
                // fields below.
                GameVariable.playerToken = UtilJson.getStr(Data, "token");

                if (UtilJson.hasNode(Data, "realPlatformType"))
                {
                    int realPlatformType = UtilJson.getInt(Data, "realPlatformType");

                }

                if (UtilJson.hasNode(Data, "serverCurrentDate"))
                { //serverCurrentDate
                    // The server sends milliseconds, and dividing by 1000 gives seconds. For
                    // example, 1700000000123 becomes 1700000000.123.
                    GameVariable.serverCurrentDate = new TimeCount(UtilJson.getLong(Data, "serverCurrentDate") / 1000.0, TIMECOUNT_TYPE.TC_T_REAL);

                    // The logged date comes from GameVariable.getServerCurrentDate() after the
                    // value is stored, not from the raw millisecond value in the reply.
                    DateTime dt = UtilTime.ConvertIntDatetime(GameVariable.getServerCurrentDate());

                    Log.log("loginServerCurrentDta() " + dt.ToString("yyyy-MM-dd HH:mm:ss"));
                    Log.log("loginServerCurrentDta() " + dt.ToString("yyyy-MM-dd"));

                    Log.log("loginServerCurrentDta " + GameVariable.getServerCurrentDate());
                }
            }
            else
            {
                Log.warn("连接失败!!!!");
            }


            // Returns true even when the reply failed; the failure is only logged.
            return true;
        }


        /// <summary>
        /// Compares the server's mail digest with the one stored on the role to flag whether mail
        /// changed. A reply without userMailMd5 leaves the flag untouched.
        /// </summary>
        public bool md5(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData Data = receiveData.Data;
                Log.warn("md5() " + Data.ToJson());

                if (UtilJson.hasNode(Data, "userMailMd5"))
                {
                    string UserMailMd5_recv = UtilJson.getStr(Data, "userMailMd5");
                    string old = GameVariable.Roler.getdataMd5(md5Type.UserMail); ;
                    // The flag is set to true when the digests differ, and false when they
                    // are equal.
                    GameVariable.Roler.Ex.setNewInfo(newInfoType.UserMail, !UserMailMd5_recv.Equals(old));//newInfoType : 角色邮件是否有更新
                    Log.error("+++++++++++++++++++md5====  " + UserMailMd5_recv);
                }


            }
            return receiveData.isSuccess();
        }

        // 添加用户
        /// <summary>
        ///  添加用户
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool addUser(JsonReceiveData data)
        {
            if (data.isSuccess())
            { // 注册用户 member\password
                Log.warn("注册成功啦?!!!!!!!!!!!");
            }
            else
            {
                Log.warn("注册失败了!!!!!!!!!!!");
            }

            return data.isSuccess();
        }

        public bool ping(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData Data = receiveData.Data;
                Log.log("成功");
            }

            return receiveData.isSuccess();
        }

        public bool tokenLogin(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The ping is sent only for an existing account. A new user (isNewUser 1) still
                // has its player data loaded but gets no ping.
                if (handleLogin(receiveData))
                {
                    GameAuxiliary.sendPing();
                }
            }
            return receiveData.isSuccess();
        }


        public bool createUser(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                if (handleLogin(receiveData))
                {
                    GameAuxiliary.sendPing();
                }
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// Returns false only when isNewUser is present and equals 1; a missing node or any other
        /// value, such as 0, yields true. The user node, if present, is passed to playerInfoHandle
        /// whether the account is new or not.
        /// </summary>
        public bool handleLogin(JsonReceiveData receiveData)
        {
            bool login = true;
            if (UtilJson.hasNode(receiveData.Data, "isNewUser"))
            {
                if (UtilJson.getInt(receiveData.Data, "isNewUser") == 1)
                {
                    login = false;
                }
            }

            if (UtilJson.hasNode(receiveData.Data, "user"))
            {
                UtilJsonData.playerInfoHandle(UtilJson.getData(receiveData.Data, "user"));
            }

            return login;
        }

        /// <summary>
        /// userPointSet and userPointReset take the same path: on success each passes the returned
        /// userAttribute node to roleAttHandle.
        /// </summary>
        public bool userPointSet(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJsonData.roleAttHandle(UtilJson.getData(receiveData.Data, "userAttribute"));
            }
            return receiveData.isSuccess();
        }

        public bool userPointReset(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJsonData.roleAttHandle(UtilJson.getData(receiveData.Data, "userAttribute"));
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// usePartner and delPartner both pass the returned userPartner node to UserPartner. The
        /// handlers themselves do not tell adding apart from removing.
        /// </summary>
        public bool usePartner(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.warn("通讯成功......");
                UtilJsonData.UserPartner(UtilJson.getData(receiveData.Data, "userPartner"));
            }
            return receiveData.isSuccess();
        }

        public bool delPartner(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.warn("通讯成功......");
                UtilJsonData.UserPartner(UtilJson.getData(receiveData.Data, "userPartner"));
            }
            return receiveData.isSuccess();
        }

        public bool usePartnerTeam(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJson.hasNode(receiveData.Data, "listUsedId");

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// Applies the partner update from the reply first, then the coin update from the same
        /// reply.
        /// </summary>
        public bool buyPartner(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                UtilJsonData.UserPartner(UtilJson.getData(receiveData.Data, "userPartner"));

                UtilJsonData.UserCoin(UtilJson.getData(receiveData.Data, "userCoin"));


            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// Single and one-key skill upgrades take the same path: coins are updated before skills.
        /// </summary>
        public bool upUserSkill(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("角色升级技能 .通讯成功");
                UtilJsonData.UserCoin(UtilJson.getData(receiveData.Data, "userCoin"));
                UtilJsonData.userSkill(UtilJson.getData(receiveData.Data, "userSkill"));
            }

            return receiveData.isSuccess();
        }


        public bool upUserSkillOneKey(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("角色一键技能升级 .通讯成功");
                UtilJsonData.UserCoin(UtilJson.getData(receiveData.Data, "userCoin"));
                UtilJsonData.userSkill(UtilJson.getData(receiveData.Data, "userSkill"));
            }

            return receiveData.isSuccess();
        }


    }


}
