/*
 * Handles the server's fight, map and stall messages. Each public method takes a JsonReceiveData,
 * does its work only when isSuccess() is true, and returns that flag, with one exception in
 * callPetRce. Handlers read fields from receiveData.Data through UtilJson. They then change shared
 * state in CQGameVariable (playerDic, monsterDic, petDic, petDicFrom, shaneRoleDic, _cqRoleBase)
 * or pass the JSON on to queues on CQFightProLoad.Instance. Most handlers test an id with
 * CQGameVariable.getJudgeRoleId first: an accepted id goes to _cqplayerCon, any other id goes to
 * its dictionary entry, and ids missing from the dictionary are skipped. The pet ids recorded by
 * callPetRce in petDicFrom and petIdSelf are the ones later compared by the move, attack, death
 * and HP handlers.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using QUAVIRA;
namespace QUAVIRA
{
    /// <summary>
    /// 战斗 同步 命令 处理
    /// </summary>
    public class FightCommandHandler
    {

        /// <summary>
        /// 使用复活戒指复活 111
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool usdRecItem(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                // Both values are read as longs. endTime is stored in isfuhuoleng and
                // reliveRingCold in isfuhuoleng2, and isfuhuojiezhi is set in the same step, so
                // all three change together on a successful reply.
                long time = UtilJson.getLong(json, "endTime");
                long time2 = UtilJson.getLong(json, "reliveRingCold");

                CQGameVariable.isfuhuoleng = time;
                CQGameVariable.isfuhuoleng2 = time2;
                CQGameVariable.isfuhuojiezhi = true;
                // time2 / 60000 is long integer division done before the string concatenation, so
                // the tip shows whole minutes truncated: 150000 shows 2, and any cooldown under
                // 60000 shows 0.
                UGUIUtilTips.showTips("使用复活戒指复活，冷却时间" + time2 / 60000 + "分钟", true);

            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 笔记弹窗点击确认 接收服务端返回
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool addRoleExp(JsonReceiveData receiveData)
        {

            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// pk颜色
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool pkValue(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                // roleId and pkValue are both read as ints. The value is passed straight to
                // changeNameColor, which picks the colour from it.
                int roleid = UtilJson.getInt(json, "roleId");
                int value = UtilJson.getInt(json, "pkValue");

                // An id accepted by getJudgeRoleId only recolours the local controller's name. The
                // shaneRoleDic bookkeeping below happens only for entries found in playerDic, and
                // ids in neither place are ignored.
                if (CQGameVariable.getJudgeRoleId(roleid))
                {
                    CQGameVariable._cqplayerCon.changeNameColor(value);
                }
                else if (CQGameVariable.playerDic.ContainsKey(roleid))
                {

                    // A pkValue for a player that is not yet in playerDic changes nothing, so a
                    // colour sent before that player appears is lost rather than stored.
                    CQGameVariable.playerDic[roleid].changeNameColor(value);

                    //pk值
                    if (value >= 100)
                    {

                        if (!CQGameVariable.shaneRoleDic.ContainsKey(roleid))
                        {
                            // At 100 or more the player is added once. The ContainsKey test stops
                            // Add from throwing on repeated updates, so values of 120 and then 150
                            // leave a single entry pointing at the same playerDic object.
                            CQGameVariable.shaneRoleDic.Add(roleid, CQGameVariable.playerDic[roleid]);
                        }
                    }
                    else
                    {


                        if (CQGameVariable.shaneRoleDic.ContainsKey(roleid))
                        {
                            // Below 100 an existing entry is dropped. For example, a fall from 100
                            // to 99 takes the player out of shaneRoleDic, and a value that stays
                            // under 100 leaves the dictionary untouched.
                            CQGameVariable.shaneRoleDic.Remove(roleid);
                        }
                    }
               

                }

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// pk颜色
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool attackPk(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int roleid = UtilJson.getInt(json, "roleId");
                // attackPk arrives as a bool and goes to changeNameColor_2. pkValue, by contrast,
                // sends an int to changeNameColor, so the two name-colour updates are separate
                // calls on the same objects.
                bool value = UtilJson.getBool(json, "attackPk");
                Log.error("roleId："+ roleid + "isAtks:"+value);

                // The routing matches pkValue: an accepted id goes to _cqplayerCon, any other id
                // only when it is in playerDic. shaneRoleDic is not touched here.
                if (CQGameVariable.getJudgeRoleId(roleid))
                {
                    CQGameVariable._cqplayerCon.changeNameColor_2(value);
                }
                else if (CQGameVariable.playerDic.ContainsKey(roleid))
                {
                    CQGameVariable.playerDic[roleid].changeNameColor_2(value);

                }

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 出地图
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool outMapRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.error("到达跳图");
                JsonData json = receiveData.Data;
                // zhengzaiguotu is cleared before the table lookup and the teleport, so the flag
                // already reads false while sendTelepor and teleporMap run.
                BriraTroHelper.instance.zhengzaiguotu = false;
                int telepId = UtilJson.getInt(json, "telepId");
                Log.error(telepId);
                // telepId selects a cq_info_teleportation row. Its BornCoordinate string is the
                // only position source in this handler.
                cq_info_teleportation eq = GameData.getInstance.getTableByID<cq_info_teleportation>(TABLE_NAME.cq_info_teleportation, telepId);
      
                string Vect3 = eq.BornCoordinate;
                // The '#'-separated coordinate is parsed twice and passed as both sendTelepor
                // arguments, so the player is placed at the teleport's born point.
                CQGameVariable._cqplayerCon.sendTelepor(UtilTools.splitVector3Ver(Vect3, '#'), UtilTools.splitVector3Ver(Vect3, '#'));
                // BriraTroHelper.teleporMap receives the teleport id and 0 only after the local
                // position has been sent.
                BriraTroHelper.instance.teleporMap(telepId, 0);


            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// Handles a map jump that carries currentMapId and bornPoint. The born point is split on
        /// '|', the player is sent there, BriraTroHelper.teleporMap is called with 2 and 0, and
        /// _cqRoleBase.mapId is updated.
        /// </summary>
        public bool goNewMap(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.error("到达35级跳图");
                JsonData json = receiveData.Data;
                // Without a currentMapId node nothing happens, and zhengzaiguotu keeps its old
                // value. teleporMap below clears that flag before its own hasNode test instead.
                if (UtilJson.hasNode(json, "currentMapId"))
                {
                    BriraTroHelper.instance.zhengzaiguotu = false;
                    int currentMapId = UtilJson.getInt(json, "currentMapId");
                    string bornPoint = UtilJson.getStr(json, "bornPoint");
                    CQGameVariable._cqplayerCon.sendTelepor(UtilTools.splitVector3Ver(bornPoint, '|'), UtilTools.splitVector3Ver(bornPoint, '|'));
                    cq_info_map eq = GameData.getInstance.getTableByID<cq_info_map>(TABLE_NAME.cq_info_map, currentMapId);
                    BriraTroHelper.instance.teleporMap(2, 0);
                    // mapId is written after the teleport calls, so code running inside them still
                    // sees the previous map id.
                    CQGameVariable._cqRoleBase.mapId = currentMapId;
                    Log.error("在当前地图中传送");

                }
            }
            return receiveData.isSuccess();
        }



        /// <summary>
        /// 跳地图完成
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool teleporMap(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                // The flag is cleared even when the reply has no currentMapId. In goNewMap, by
                // contrast, the flag is cleared only inside the hasNode branch.
                BriraTroHelper.instance.zhengzaiguotu = false;
                if (UtilJson.hasNode(json, "currentMapId"))
                {
                    int currentMapId = UtilJson.getInt(json, "currentMapId");
                    string bornPoint = UtilJson.getStr(json, "bornPoint");
                    // Here bornPoint is '#'-separated, while goNewMap splits its bornPoint on '|'.
                    // Each reply has to keep its own separator for the parse to line up.
                    CQGameVariable._cqplayerCon.sendTelepor(UtilTools.splitVector3Ver(bornPoint, '#'), UtilTools.splitVector3Ver(bornPoint, '#'));

                    // currentMapId selects the cq_info_map row whose Scene is handed to
                    // SceneLoading with 0.
                    cq_info_map eq = GameData.getInstance.getTableByID<cq_info_map>(TABLE_NAME.cq_info_map, currentMapId);
                  
                    BriraTroHelper.instance.SceneLoading(eq.Scene, 0);
                    // Unity's implicit bool test on Instance skips this when the component is null
                    // or destroyed. When it is present, the first child of its pingbi object is
                    // switched on.
                    if (CQFightProLoad.Instance)
                    {
                        CQFightProLoad.Instance.pingbi.transform.GetChild(0).gameObject.SetActive(true);
                    }
                    // mapId is updated last, after the scene load call and the pingbi child
                    // activation.
                    CQGameVariable._cqRoleBase.mapId = currentMapId;
                }

            }
            return receiveData.isSuccess();

        }



        /// <summary>
        /// 改变攻击类型
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool attackType(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
    
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 获取攻击类型
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getAttackType(JsonReceiveData receiveData)
        {
            // Acknowledgement only: the reply's data is not read and only the success flag is
            // returned.
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
        }
      

        /// <summary>
        /// 玩家移动
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool roleMove(JsonReceiveData receiveData)
        {
            // Acknowledgement only: the reply's data is not read and the player's position is not
            // changed here.
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 怪物移动
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool monsterMove(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 接收移動
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool MoveRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
               
                // id and typeId are read from receiveData.Data, the same object held in json,
                // which is what gets queued below.
                int id = UtilJson.getInt(receiveData.Data, "id");
                int type = UtilJson.getInt(receiveData.Data, "typeId");
                // Player moves whose id getJudgeRoleId accepts are dropped, so only other players
                // are queued through AddOtherData. Type ids other than player and pet reach no
                // branch.
                if (type == (int)CQ_RoleType.player)
                {
                    if (!CQGameVariable.getJudgeRoleId(id))
                    {
                        if (CQFightProLoad.Instance)
                        {
                            CQFightProLoad.Instance.AddOtherData(json);
                        }
                    }
                }
                else if (type == (int)CQ_RoleType.pet)
                {

                    //宝宝
                    if (CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                    {
                        // petDicFrom maps an owner id to that owner's pet id. When the local role
                        // has an entry, moves for its own pet are skipped, and every other pet's
                        // move is queued when CQFightProLoad exists.
                        if (CQGameVariable.petDicFrom[CQGameVariable._cqRoleBase.id] != id)
                        {
                            if (CQFightProLoad.Instance)
                            {
                                CQFightProLoad.Instance.AddPetDataMove(json);
                            }
                        }
                    }
                    else if (CQFightProLoad.Instance)
                    {
                        // With no pet recorded for the local role, every pet move is queued.
                        CQFightProLoad.Instance.AddPetDataMove(json);

                    }


                    // This log runs for every pet message, whether or not the move was queued.
                    Log.log(" roleMoveRce 接收Pet移动成功 " + id);

                }
            }

            return receiveData.isSuccess();
        }

           

        /// <summary>
        /// 发送攻击 
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool roleSendAc(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Reply to the local client's own attack send; it is only logged.
                Log.log("发送攻击成功");
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 接收 玩家的普通攻击
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool AcRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int id = UtilJson.getInt(receiveData.Data, "id");
                int type = UtilJson.getInt(receiveData.Data, "typeId");

                // An attack whose id getJudgeRoleId accepts is only logged. Everything else is
                // dispatched by typeId to the CQFightProLoad attack queues.
                if (CQGameVariable.getJudgeRoleId(id))
                {
                    Log.log(" roleMoveRce 接收自己攻击 " + id );

                }
                else
                {
                    if (type == (int)CQ_RoleType.player)
                    {
                        // Other players' normal attacks are queued with the full JSON, so the
                        // receiving queue reads id, typeId and the rest from it.
                        CQFightProLoad.Instance.AddOtherDataAccackPu(json);
                    }
                    else if (type == (int)CQ_RoleType.pet)
                    {

                        //宝宝
                        if (CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                        {
                            // The local role's own pet, found through petDicFrom, is skipped.
                            // Every other pet's attack goes to AddPetDataAccackPu, as does every
                            // pet attack when the local role has no petDicFrom entry.
                            if (CQGameVariable.petDicFrom[CQGameVariable._cqRoleBase.id] != id)
                            {
                                CQFightProLoad.Instance.AddPetDataAccackPu(json);
                            }
                        }
                        else
                        {
                            CQFightProLoad.Instance.AddPetDataAccackPu(json);
                        }


                    }
                    // Logged for every id that getJudgeRoleId rejects, including type ids that
                    // were neither player nor pet.
                    Log.log(" roleMoveRce 接收其他玩家攻击成功 " + id);

                }

            }

            return receiveData.isSuccess();
        }




        /// <summary>
        /// 删除对象 删除组件 
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool delObj(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int id = UtilJson.getInt(json, "id");
                int type = UtilJson.getInt(json, "typeId");

                // typeId is cast to CQ_RoleType. Values that match none of the three cases fall
                // through without removing anything.
                switch ((CQ_RoleType)type)
                {
                    case CQ_RoleType.player:

                        if (CQGameVariable.getJudgeRoleId(id))
                        {
                            // The local player's object is destroyed, but no dictionary entry is
                            // removed, unlike the other branches.
                            MonoBehaviour.Destroy(CQGameVariable._cqplayer);
                        }
                        else
                        {
                            if (CQGameVariable.playerDic.ContainsKey(id))
                            {
                                // Unity defers Destroy to the end of the frame, while Remove takes
                                // effect at once. Lookups by this id therefore miss right away
                                // even though the object is still in the scene until then.
                                MonoBehaviour.Destroy(CQGameVariable.playerDic[id].gameObject);
                                CQGameVariable.playerDic.Remove(id);
                            }
                        }

                        break;

                    case CQ_RoleType.monoster:
                        if (CQGameVariable.monsterDic.ContainsKey(id))
                        {
                            // Monsters are handed to ObjectPool.DestoryObject together with the
                            // MonsterModle of their cq_info_monsteratt, instead of being passed to
                            // Destroy. That call reads the monster's data before Remove runs on
                            // the next line.
                            Singleton<ObjectPool>.Instance.DestoryObject(CQGameVariable.monsterDic[id].gameObject, CQGameVariable.monsterDic[id]._cq_info_monsteratt.MonsterModle);
                            CQGameVariable.monsterDic.Remove(id);
                        }

                        break;
                    case CQ_RoleType.pet:

                        if (CQGameVariable.petDic.ContainsKey(id))
                        {
                            // Only the petDic entry is removed. petDicFrom and
                            // _cqRoleBase.petIdSelf keep the old pet id.
                            MonoBehaviour.Destroy(CQGameVariable.petDic[id].gameObject);
                            CQGameVariable.petDic.Remove(id);
                        }

                        break;


                }

            }
            return receiveData.isSuccess();
        }




        /// <summary>
        /// 死亡
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool dead(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int id = UtilJson.getInt(json, "id");

                int type = UtilJson.getInt(json, "typeId");
                // fromRoleId is only used when getJudgeRoleId accepts the dead id, where it is
                // passed to the death UI.
                int attackid = UtilJson.getInt(json, "fromRoleId");

                switch ((CQ_RoleType)type)
                {
                    case CQ_RoleType.player:

                        if (CQGameVariable.getJudgeRoleId(id))
                        {
                            // The local controller runs Dead first. The death panel is then
                            // activated, and DeadUICon.Init receives the attacker id.
                            CQGameVariable._cqplayerCon.Dead();
                            mainInterface.Instance._deadUI.SetActive(true);
                            mainInterface.Instance._deadUI.GetComponent<DeadUICon>().Init(attackid);
                        }
                        else
                        {
                            if (CQGameVariable.playerDic.ContainsKey(id))
                            {
                                CQGameVariable.playerDic[id].Dead();
                            }
                        }
                        break;
                    case CQ_RoleType.monoster:

                        if (CQGameVariable.monsterDic.ContainsKey(id))
                        {
                            // Monsters not in monsterDic are ignored, so a death message for an
                            // unspawned monster changes nothing.
                            CQGameVariable.monsterDic[id].Dead();
                        }
                        break;
                    case CQ_RoleType.pet:
                        // When the local role has a petDicFrom entry and id equals petIdSelf, the
                        // pet's CharBase state machine is switched to "die". Every other pet
                        // present in petDic, on either branch, gets OtherPlayer.Dead.
                        if (CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                        {
                            if (id.Equals(CQGameVariable._cqRoleBase.petIdSelf))
                            {
                                //自己的宝宝死
                                CQGameVariable.petDic[id].GetComponent<CharBase>().mCharFSMMgr.ChangeStateMgr("die");
                            }
                            else
                            {
                                if (CQGameVariable.petDic.ContainsKey(id))
                                {
                                    CQGameVariable.petDic[id].GetComponent<OtherPlayer>().Dead();
                                }

                            }
                        }
                        else
                        {
                            if (CQGameVariable.petDic.ContainsKey(id))
                            {
                                CQGameVariable.petDic[id].GetComponent<OtherPlayer>().Dead();
                            }

                        }
                        break;

                }

            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 暴击
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool isHit(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int hitType = UtilJson.getInt(json, "hitType");

                int fromroleid = UtilJson.getInt(json, "fromId");
                int torolrid = UtilJson.getInt(json, "targetId");
                // A visible result happens only when getJudgeRoleId accepts targetId, in which
                // case hitType is passed to the local controller's isHit. A target in playerDic
                // leads to a block that does nothing.
                if (CQGameVariable.getJudgeRoleId(torolrid))
                {
                    CQGameVariable._cqplayerCon.isHit(hitType);
                }
                else if (CQGameVariable.playerDic.ContainsKey(torolrid))
                {
                    if (CQGameVariable.getJudgeRoleId(fromroleid))
                    {

                    }
                }
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 改变血
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool changeHp(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                // HP and MP values are read as floats up front for every type. The MP values reach
                // only the local player's changeMp; other players, monsters and pets receive HP
                // only.
                float curretHp = UtilJson.getFloat(json, "currentHP");


                float maxHp = UtilJson.getFloat(json, "maxHP");

                float variableHP = UtilJson.getFloat(json, "variableHP");
                float curretMp = UtilJson.getFloat(json, "currentMP");


                float maxMp = UtilJson.getFloat(json, "maxMP");

                float variableMP = UtilJson.getFloat(json, "variableMP");



                // fromId and type are passed as the last two arguments of every changeHp and
                // changeMp call, whatever the target type.
                int formId = UtilJson.getInt(json, "fromId");
                int typeId = UtilJson.getInt(json, "typeId");
                int type = UtilJson.getInt(json, "type");
                int id = UtilJson.getInt(json, "id");
                // typeId picks the target. The boss case breaks without updating anything, and
                // types outside these cases are ignored.
                switch ((CQ_RoleType)typeId)
                {
                    case CQ_RoleType.boss:

                        break;
                    case CQ_RoleType.player:

                        if (CQGameVariable.getJudgeRoleId(id))
                        {
                            // For the accepted local id, HP is updated before MP, both from the
                            // same message.
                            CQGameVariable._cqplayerCon.changeHp(curretHp, maxHp, variableHP, type, formId);
                            CQGameVariable._cqplayerCon.changeMp(curretMp, maxMp, variableMP, type, formId);

                        }
                        else
                        {
                            if (CQGameVariable.playerDic.ContainsKey(id))
                            {
                                CQGameVariable.playerDic[id].changeHp(curretHp, maxHp, variableHP, type, formId);
                            }
                        }
                        break;
                    case CQ_RoleType.monoster:
                        if (CQGameVariable.monsterDic.ContainsKey(id))
                        {
                            CQGameVariable.monsterDic[id].changeHp(curretHp, maxHp, variableHP, type, formId);
                        }
                        break;
                    case CQ_RoleType.pet:
                      
                        Log.error("狗掉血");
                            //服务端监听 宝宝掉血
                            if (CQGameVariable.petDic.ContainsKey(id))
                        {
                            // For a pet in petDic, the pet whose id equals the local role's
                            // petDicFrom value uses PetChar.changeHp. Every other pet uses
                            // OtherPlayer.changeHp, and so does every pet when the local role has
                            // no petDicFrom entry. A pet not in petDic is ignored.
                            if (CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                            {
                                //自己的宝宝看看掉血
                                if (CQGameVariable.petDicFrom[CQGameVariable._cqRoleBase.id] == id)
                                {
                                    CQGameVariable.petDic[id].GetComponent<PetChar>().changeHp(curretHp, maxHp, variableHP, type, formId);

                                }
                                else
                                {
                                    //别人的宝宝掉血
                                    CQGameVariable.petDic[id].GetComponent<OtherPlayer>().changeHp(curretHp, maxHp, variableHP, type, formId);
                                }

                            }
                            else
                            {
                                //别人的宝宝掉血
                                CQGameVariable.petDic[id].GetComponent<OtherPlayer>().changeHp(curretHp, maxHp, variableHP, type, formId);

                            }

                        }
                        break;

                }

            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 自己打中了
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool roleAcHit(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.error("攻击打中");

            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 接收 攻击打中玩家
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool roleAcHitRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int atkId = UtilJson.getInt(json, "id");
                int atkType = UtilJson.getInt(json, "typeId");
                int skillid = UtilJson.getInt(json, "skillId");
                // targetId arrives as a string, and skillId decides which hit effect and whether
                // the stun block runs.
                string targetid = UtilJson.getStr(json, "targetId");
                //被眩晕的时间
                float Alltimeoutline = 0.55f;

                // The target string is split on ',' into ints, one entry per struck target.
                int[] targetidArray = UtilTools.splitInts(targetid, ',');


                // An empty target list returns early with the success flag, so the index 0 reads
                // below never run on an empty array.
                if (targetidArray.Length == 0)
                {
                    Log.error("无目标");
                    return receiveData.isSuccess();
                }
                // The first target is checked for null here. The hit effects below are placed at
                // that first target, and the loop further down checks and looks up every target by id.
                if (CQGameVariable.getRole(targetidArray[0]) == null)
                {
                    // A null first target ends the handler before any effect is spawned or any
                    // stun applied, even when later targets exist.
                    return receiveData.isSuccess();
                }
                //跳踉斩 战士
                if (skillid / 100 == 101 || skillid / 100 == 102 || skillid / 100 == 105)
                {
                    //战士技能 跳踉斩 ， 战意斩
                    Transform ziRantf = Singleton<ObjectPool>.Instance.SwpanObject("zhanbeiji", CQGameVariable.getRole(targetidArray[0]).transform.position, Quaternion.identity, 2).transform;

                    // skillid / 100 is integer division, which keeps all but the last two digits.
                    // 10105 gives 101 and spawns zhanbeiji here, while 10405 gives 104 and goes
                    // only to the stun block. Each spawned effect is parented under
                    // CQGameVariable.Pool.
                    ziRantf.SetParent(CQGameVariable.Pool.transform);

                }
                //法师
                if (skillid / 100 == 201 || skillid / 100 == 202 || skillid / 100 == 205)
                {
                    // Groups 201, 202 and 205 spawn fashi_beiji at the first target's position.
                    // Group 207 is not in this list and gets only the stun block.
                    Transform ziRantf = Singleton<ObjectPool>.Instance.SwpanObject("fashi_beiji", CQGameVariable.getRole(targetidArray[0]).transform.position, Quaternion.identity, 2).transform;

                    ziRantf.SetParent(CQGameVariable.Pool.transform);

                }

                if (skillid / 100 == 301 || skillid / 100 == 302)
                {
                    //道士
                    Transform ziRantf = Singleton<ObjectPool>.Instance.SwpanObject("daoshi_beiji", CQGameVariable.getRole(targetidArray[0]).transform.position, Quaternion.identity, 2).transform;

                    // Groups 301 and 302 spawn daoshi_beiji. The three effect checks are separate
                    // ifs, but one quotient can match at most one of them.
                    ziRantf.SetParent(CQGameVariable.Pool.transform);

                }

                //震地 钢铁战士           //战士烈火剑法
                if (skillid / 100 == 104 || skillid / 100 == 207)
                {
                    // When getJudgeRoleId accepts the attacker, the local player is stopped and
                    // YeManMove gets Alltimeoutline. ResumeMove is queued on DTime after the same
                    // 0.55 seconds, so attacker and targets are released on the same delay.
                    if (CQGameVariable.getJudgeRoleId(atkId))
                    {
                        CQGameVariable._cqplayerCon.StopMove();


                        CQGameVariable._cqplayerCon.YeManMove(Alltimeoutline);

                        DTime.ExecuteAfterSeconds(Alltimeoutline, () =>
                        {
                            CQGameVariable._cqplayerCon.ResumeMove();
                        });
                    }
                    for (int i = 0; i < targetidArray.Length; i++)
                    {
                        //让被击中人 不能移动

                        if (CQGameVariable.getRole(targetidArray[i]) == null)
                        {
                            // A target that getRole cannot find is skipped on its own, unlike the
                            // first-target test, which ends the whole handler.
                            continue;
                        }
                        Transform beijiObj = CQGameVariable.getRole(targetidArray[i]).transform;
                        CQ_Base_Role beiji = CQGameVariable.getRole(targetidArray[i]);
                        // beYeKang is set true now and reset to false by the delayed callback
                        // below, after Alltimeoutline.
                        beiji.beYeKang = true;

                        // The push direction is the reverse of the first child's forward vector.
                        // It is captured once here, so the callbacks keep using it even if the
                        // model turns during the stun.
                        Vector3 target = beijiObj.GetChild(0).forward * -1;
                        // The animator's current speed is saved in the closure so the delayed
                        // callback can restore it after the callback below has held it at 0.
                        float old = beiji.anim.speed;

                        DTime.ExecuteAfterSeconds(Alltimeoutline, () =>
                        {
                            beiji.anim.speed = old;
                            beiji.beYeKang = false;
                        });

                        // The callback given to DTime.Continued with Alltimeoutline moves the
                        // target by 0.25 times the push direction each time it runs and keeps
                        // anim.speed at 0. The ExecuteAfterSeconds call above restores the saved
                        // speed when the same time has passed.
                        DTime.Continued(Alltimeoutline, () =>
                        {
                            beijiObj.Translate(target * 0.25f);
                            beiji.anim.speed = 0;
                        });

                        // A struck target that is in playerDic and also accepted by getJudgeRoleId
                        // stops the local controller, and ResumeMove is scheduled after
                        // Alltimeoutline.
                        if (CQGameVariable.playerDic.ContainsKey(targetidArray[i]))
                        {
                            if (CQGameVariable.getJudgeRoleId(targetidArray[i]))
                            {
                                CQGameVariable._cqplayerCon.StopMove();

                                DTime.ExecuteAfterSeconds(Alltimeoutline, () =>
                                {
                                    CQGameVariable._cqplayerCon.ResumeMove();
                                });
                            }

                        }

                    }

                }




            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 攻击目标
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool attTarget(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData _json = receiveData.Data;
                int id = UtilJson.getInt(_json, "id");
                int targetId = UtilJson.getInt(_json, "targetId");
                int targetTypeId = UtilJson.getInt(_json, "targetTypeId");
                // The checks below are separate ifs, so one message can run several of them. A
                // monster attacking the local player runs both the "target is a player" pet branch
                // and the "monster attacks player" branch.
                int typeId = UtilJson.getInt(_json, "typeId");


                //宝宝攻击目标
                if (typeId == 4)
                {
                    CQFightProLoad.Instance.setPettarget(id, 3, targetId);
                }
                //玩家攻击目标
                if (typeId == (int)CQ_RoleType.player)
                {
                    //判断如果是自己
                    if (CQGameVariable.getJudgeRoleId(id))
                    {
                        // When the attacker is the accepted local player and has a pet in
                        // petDicFrom, that pet is sent to the same target with mode 2.
                        if (CQGameVariable.petDicFrom.ContainsKey(id))
                        {
                            CQFightProLoad.Instance.setPettarget(CQGameVariable.petDicFrom[id], 2, targetId);
                        }
                    }
                }
                //目标被玩家攻击
                if (targetTypeId == (int)CQ_RoleType.player)
                {
                    if (CQGameVariable.getJudgeRoleId(targetId))
                    {
                        if (CQGameVariable.petDicFrom.ContainsKey(targetId))
                        {
                            // When the target is the accepted local player, its pet is pointed
                            // back at the attacker with mode 1. For example, monster 500 attacking
                            // local role 7, whose pet is 900, gives setPettarget(900, 1, 500).
                            CQFightProLoad.Instance.setPettarget(CQGameVariable.petDicFrom[targetId], 1, id);
                        }
                    }
                }
                //目标是玩家的宝宝
                if (targetTypeId == (int)CQ_RoleType.pet && typeId == (int)CQ_RoleType.monoster)
                {
                    if (CQGameVariable._cqplayerCon != null)
                    {
                        // A monster that targets petIdSelf, while petDicFrom holds the local role,
                        // is registered through BeHitMonster. It is added to MonsterAtcSelfDic at
                        // most once, and only when getRole finds it, because the entry is read
                        // from monsterDic.
                        if (CQGameVariable._cqRoleBase.petIdSelf.Equals(targetId) && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                        {
                            if (CQGameVariable._cqplayerCon != null)
                            {
                                CQGameVariable._cqplayerCon.BeHitMonster(id, targetId);
                                if (!CQGameVariable._cqplayerCon.MonsterAtcSelfDic.ContainsKey(id) && CQGameVariable.getRole(id) != null)
                                {
                                    CQGameVariable._cqplayerCon.MonsterAtcSelfDic.Add(id, CQGameVariable.monsterDic[id]);
                                }
                            }
                        }
                        else if (CQGameVariable._cqplayerCon.MonsterAtcSelfDic.ContainsKey(id))
                        {
                            // A monster that switches to some other pet is dropped from tracking
                            // through removeBehitMonSter and MonsterAtcSelfDic. One that was never
                            // tracked goes to removeStopBehitMonSter instead.
                            CQGameVariable._cqplayerCon.removeBehitMonSter(id);
                            CQGameVariable._cqplayerCon.MonsterAtcSelfDic.Remove(id);
                        }
                        else
                        {
                            CQGameVariable._cqplayerCon.removeStopBehitMonSter(id);
                        }
                    }
                    Log.error("停止攻击33");
                }

                //怪物攻击玩家 
                if (targetTypeId == (int)CQ_RoleType.player && typeId == (int)CQ_RoleType.monoster)
                {
                    if (!CQGameVariable.monsterDic.ContainsKey(id))
                    {
                        // An attacking monster missing from monsterDic is requested through
                        // getFightObj. The checks below still run in this same call, so it is
                        // added to MonsterAtcSelfDic only if getRole already finds it.
                        BriraTroHelper.instance.getFightObj(id, typeId);
                    }
                    if (CQGameVariable.getJudgeRoleId(targetId))
                    {
                        if (CQGameVariable._cqplayerCon != null)
                        {
                            CQGameVariable._cqplayerCon.BeHitMonster(id, targetId);
                            // Same add-once rule as the pet branch: ContainsKey blocks duplicates,
                            // and the getRole test comes before the monsterDic read.
                            if (!CQGameVariable._cqplayerCon.MonsterAtcSelfDic.ContainsKey(id) && CQGameVariable.getRole(id) != null)
                            {
                                CQGameVariable._cqplayerCon.MonsterAtcSelfDic.Add(id, CQGameVariable.monsterDic[id]);
                            }
                        }
                    }
                    else if (CQGameVariable.playerDic.ContainsKey(targetId))
                    {
                        if (CQGameVariable._cqplayerCon != null)
                        {
                            // When the monster is attacking another player in playerDic, it is
                            // removed from the local player's tracking, and the dictionary entry
                            // is removed only if it is there.
                            CQGameVariable._cqplayerCon.removeBehitMonSter(id);
                            if (CQGameVariable._cqplayerCon.MonsterAtcSelfDic.ContainsKey(id))
                            {
                                CQGameVariable._cqplayerCon.MonsterAtcSelfDic.Remove(id);
                            }
                        }
                    }
                }

                // When targetTypeId and targetId are both 0, a tracked attacker is removed, and an
                // untracked one goes to removeStopBehitMonSter. This is the same split as the pet
                // branch.
                if (targetTypeId.Equals(0) && targetId.Equals(0))
                {
                    if (CQGameVariable._cqplayerCon)
                    {
                        if (CQGameVariable._cqplayerCon.MonsterAtcSelfDic.ContainsKey(id))
                        {
                            CQGameVariable._cqplayerCon.removeBehitMonSter(id);
                            CQGameVariable._cqplayerCon.MonsterAtcSelfDic.Remove(id);
                        }
                        else
                        {

                            CQGameVariable._cqplayerCon.removeStopBehitMonSter(id);
                        }
                    }
                }
            }

            return receiveData.isSuccess();
        }

        /// <summary>
        /// Buff添加
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool roleAddBuffRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int id = UtilJson.getInt(json, "id");
                int buffid = UtilJson.getInt(json, "buffId");
                int typeid = UtilJson.getInt(json, "typeId");
                int skillId = UtilJson.getInt(json, "skillId");
                // An id that getJudgeRoleId accepts takes the local controller whatever typeId
                // says. Any other id is looked up in the dictionary chosen by typeId and skipped
                // when absent.
                if (CQGameVariable.getJudgeRoleId(id))
                {
                    // skillId is passed together with buffId so SkillBufferManger receives the
                    // skill that applied the buff.
                    Singleton<SkillBufferManger>.Instance.AddBuffer(CQGameVariable._cqplayerCon, buffid, skillId);
                }
                else
                {
                    switch ((CQ_RoleType)typeid)
                    {
                        case CQ_RoleType.player:
                            if (CQGameVariable.playerDic.ContainsKey(id))
                            {
                                Singleton<SkillBufferManger>.Instance.AddBuffer(CQGameVariable.playerDic[id], buffid, skillId);
                            }

                            break;
                        case CQ_RoleType.monoster:
                            if (CQGameVariable.monsterDic.ContainsKey(id))
                            {
                                Singleton<SkillBufferManger>.Instance.AddBuffer(CQGameVariable.monsterDic[id], buffid, skillId);
                            }
                            break;
                        case CQ_RoleType.pet:
                            if (CQGameVariable.petDic.ContainsKey(id))
                            {
                                // Pets are looked up by their own id in petDic. The owner mapping
                                // in petDicFrom plays no part in buff handling.
                                Singleton<SkillBufferManger>.Instance.AddBuffer(CQGameVariable.petDic[id], buffid, skillId);
                            }
                            break;

                    }
                }
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// Buff删除
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool roleRemoveBufffRec(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                int id = UtilJson.getInt(json, "id");
                int buffid = UtilJson.getInt(json, "buffId");
                int typeid = UtilJson.getInt(json, "typeId");


                // Follows roleAddBuffRec with the same routing, but RemoveBuffer takes only the
                // target and buffId, with no skillId.
                if (CQGameVariable.getJudgeRoleId(id))
                {
                    Singleton<SkillBufferManger>.Instance.RemoveBuffer(CQGameVariable._cqplayerCon, buffid);
                }
                else
                {
                    switch ((CQ_RoleType)typeid)
                    {
                        case CQ_RoleType.player:
                            if (CQGameVariable.playerDic.ContainsKey(id))
                            {
                                Singleton<SkillBufferManger>.Instance.RemoveBuffer(CQGameVariable.playerDic[id], buffid);
                            }

                            break;
                        case CQ_RoleType.monoster:
                            if (CQGameVariable.monsterDic.ContainsKey(id))
                            {
                                // A monster that has already left monsterDic is skipped, so a late
                                // removal message is ignored.
                                Singleton<SkillBufferManger>.Instance.RemoveBuffer(CQGameVariable.monsterDic[id], buffid);
                            }
                            break;
                        case CQ_RoleType.pet:
                            if (CQGameVariable.petDic.ContainsKey(id))
                            {
                                Singleton<SkillBufferManger>.Instance.RemoveBuffer(CQGameVariable.petDic[id], buffid);
                            }
                            break;

                    }
                }
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 怪物移动接收
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool monsterMoveRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                // Unity's null test on Instance drops the message when no CQFightProLoad exists,
                // rather than holding it for later.
                if (CQFightProLoad.Instance)
                {
                    CQFightProLoad.Instance.AddMonsterMoveData(json);
                }
            }
            return receiveData.isSuccess();
        }



        /// <summary>
        /// 发送玩家移动
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool moveDir(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
        }
      

        /// <summary>
        /// 接收玩家移动
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool moveDirRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;

                // Every successful message is passed to AddMoveDirData, with no id filtering and
                // no Instance test.
                CQFightProLoad.Instance.AddMoveDirData(json);

            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 怪物攻击
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool monsterAtc(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                if (CQFightProLoad.Instance)
                {
                    // Monster attacks are queued with the full JSON when CQFightProLoad exists,
                    // and dropped otherwise.
                    CQFightProLoad.Instance.AddMonsterAtcData(json);
                }
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        ///怪物移动 发起
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool monMoveDir(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
        }
      

        /// <summary>
        /// 接收怪物移动 
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool monMoveDirRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The reply's data is taken but nothing else is done, so only the success flag
                // comes back.
                JsonData json = receiveData.Data;
                




            }
            return receiveData.isSuccess();
        }




        /// <summary>
        /// 获取场景对象
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getFightObj(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {

            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 召唤宝宝返回
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool callPet(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;

                // multiple and roleScMax are read as ints and used only in the system chat line
                // below.
                int multiple = UtilJson.getInt(json, "multiple");//增益百分比

                int roleScMax = UtilJson.getInt(json, "roleScMax");//智力


                // multiple is an int, so the percentage shown is a whole number: 1 becomes 100 and
                // 2 becomes 200.
                multiple = multiple * 100;

                CQGameSet.addSysTemChat("你的道术" + roleScMax + "已经" + multiple + "% 叠加到宝宝的攻击");


            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 宝宝接收
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool callPetRce(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData json = receiveData.Data;
                //本体id
                int fromid = UtilJson.getInt(json, "fromRoleId");

              
                
                // The pet's fields come from the nested "pet" object, its attributes from "itAtt"
                // and its placement from "point". xYZ gives the spawn position and rXYZ the
                // rotation, and both are split on '|'.
                JsonData jsonpet = UtilJson.getData(json, "pet");

                int id = UtilJson.getInt(jsonpet, "id");

                int infoid = UtilJson.getInt(jsonpet, "infoId");
                int type = UtilJson.getInt(jsonpet, "type");
                JsonData att = UtilJson.getData(jsonpet, "itAtt");

                JsonData Vecjson = UtilJson.getData(jsonpet, "point");
                string att_attFial = UtilJson.getStr(att, "attFinal");
                string Vectorbron = UtilJson.getStr(Vecjson, "rXYZ");
                string Vectorbron_2 = UtilJson.getStr(Vecjson, "xYZ");
                string _name = UtilJson.getStr(jsonpet, "name");
                bool _live =  UtilJson.getBool(jsonpet, "live");

                // infoId selects the cq_info_monsteratt row whose MonsterModle is the pool key
                // used for both spawning and returning the pet object.
                cq_info_monsteratt cq_Info = GameData.getInstance.getTableByID<cq_info_monsteratt>(TABLE_NAME.cq_info_monsteratt, infoid);

                // An owner accepted by getJudgeRoleId builds a PetChar, an owner in playerDic
                // builds a PetOther, and any other owner returns false without spawning.
                if (CQGameVariable.getJudgeRoleId(fromid))
                {
                    GameObject Soruvjcet = null;
                    Log.error("进来");

                    if (CQGameVariable.petDic.ContainsKey(id))
                    {

                        Log.error("进来");
                        //删除方式
                        Singleton<ObjectPool>.Instance.DestoryObject(CQGameVariable.petDic[id].gameObject,cq_Info.MonsterModle);
                        // A pet already in petDic under this id is handed back to the pool and a
                        // fresh object is spawned. The old entry is then removed, so the Add
                        // further down registers the new component.
                        Soruvjcet = Singleton<ObjectPool>.Instance.SwpanObject(cq_Info.MonsterModle, UtilTools.splitVector3Ver(Vectorbron_2, '|') - new Vector3(0, 0, 1), Quaternion.identity);

                        CQGameVariable.petDic.Remove(id);
                    }
                    else
                    {
                        Log.error("进来");
                        // The spawn position is the parsed xYZ vector shifted by -1 on z, the same
                        // offset as in the replacement branch.
                        Soruvjcet = Singleton<ObjectPool>.Instance.SwpanObject(cq_Info.MonsterModle, UtilTools.splitVector3Ver(Vectorbron_2, '|') - new Vector3(0, 0, 1), Quaternion.identity);


                    }

                    // rXYZ is parsed with splitVector4Ver and the result is used as Euler angles
                    // for the spawned object's rotation.
                    Soruvjcet.transform.rotation = Quaternion.Euler(UtilTools.splitVector4Ver(Vectorbron, '|'));
                    //role表 中生成qvilecom



                    PetChar qilinCom = Soruvjcet.GetComponent<PetChar>();
                    // PetChar is added only when the spawned object lacks one, so a pooled object
                    // that already carries the component reuses it.
                    if (qilinCom == null)
                    {
                        qilinCom = Soruvjcet.AddComponent<PetChar>();
                    }
                    // Since any earlier entry was removed above, this Add runs in the normal flow
                    // and plays the zhaohuanshu effect bound to the pet. The else branch only
                    // logs.
                    if (!CQGameVariable.petDic.ContainsKey(id))
                    {

                        CQGameVariable.petDic.Add(id, qilinCom);

                        EffectBase ef = Singleton<ObjectPool>.Instance.SwpanObject("zhaohuanshu", Soruvjcet.transform.position, Quaternion.identity.normalized, 2).GetComponent<EffectBase>();
                        ef.Init(qilinCom, 30603);

                    }
                    else
                    {
                        Log.error("漏掉");
                    }

                    // Properties and zhurenObj, which points at the local player object, are set
                    // before Init runs with the owner id, name, pet id and table row.
                    qilinCom._cqPropertyBase = new CQPropertyBase(att_attFial, id, type);
                    qilinCom.zhurenObj = CQGameVariable._cqplayer;
                    qilinCom.Init(fromid,_name,id, cq_Info);


                    // petIdSelf and the owner's petDicFrom entry both take the new id. dead,
                    // changeHp, attTarget, MoveRce and AcRce compare pet ids against these two
                    // values.
                    CQGameVariable._cqRoleBase.petIdSelf = id;
                    if (CQGameVariable.petDicFrom.ContainsKey(fromid))
                    {
                        CQGameVariable.petDicFrom[fromid] = id;
                    }
                    else
                    {
                        CQGameVariable.petDicFrom.Add(fromid, id);
                    }


                    

                }
                else
                {
                    if (CQGameVariable.playerDic.ContainsKey(fromid))
                    {
                        GameObject Soruvjcet = null;
                        Log.error("进来");
                        if (CQGameVariable.petDic.ContainsKey(id))
                        {
                            Singleton<ObjectPool>.Instance.DestoryObject(CQGameVariable.petDic[id].gameObject, cq_Info.MonsterModle);

                            // The same pool replacement as the local branch: return the old
                            // object, spawn a new one, then drop the stale petDic entry.
                            Soruvjcet = Singleton<ObjectPool>.Instance.SwpanObject(cq_Info.MonsterModle, UtilTools.splitVector3Ver(Vectorbron_2, '|') - new Vector3(0, 0, 1), Quaternion.identity);

                            CQGameVariable.petDic.Remove(id);
                        }
                        else
                        {
                            Soruvjcet = Singleton<ObjectPool>.Instance.SwpanObject(cq_Info.MonsterModle, UtilTools.splitVector3Ver(Vectorbron_2, '|') - new Vector3(0, 0, 1), Quaternion.identity);

                        }
                        Log.error(Soruvjcet.transform.position);
                        Soruvjcet.transform.rotation = Quaternion.Euler(UtilTools.splitVector4Ver(Vectorbron, '|'));
                        //role表 中生成qvilecom


                        PetOther shiqiNightCon = Soruvjcet.GetComponent<PetOther>();
                        // PetOther is added only when missing, which mirrors the PetChar handling
                        // for the local owner.
                        if (shiqiNightCon == null)
                        {
                            shiqiNightCon = Soruvjcet.AddComponent<PetOther>();
                        }
                        if (!CQGameVariable.petDic.ContainsKey(id))
                        {
                            CQGameVariable.petDic.Add(id, shiqiNightCon);

                            EffectBase ef = Singleton<ObjectPool>.Instance.SwpanObject("zhaohuanshu", Soruvjcet.transform.position, Quaternion.identity.normalized, 2).GetComponent<EffectBase>();
                            ef.Init(shiqiNightCon, 30603);
                        }
                        else
                        {
                            Log.error("漏掉");
                        }


                        shiqiNightCon._cqPropertyBase = new CQPropertyBase(att_attFial, id, type);
                        // The other owner's object from playerDic becomes zhurenObj. PetOther.Init
                        // also receives the live flag, which PetChar.Init is not given.
                        shiqiNightCon.zhurenObj = CQGameVariable.playerDic[fromid].gameObject;
                        shiqiNightCon.Init(fromid,  _name,id,_live, cq_Info); 

                        // petDicFrom is updated for this owner as well, while petIdSelf is left
                        // alone because it holds the local role's pet.
                        if (CQGameVariable.petDicFrom.ContainsKey(fromid))
                        {
                            CQGameVariable.petDicFrom[fromid] = id;
                        }
                        else
                        {
                            CQGameVariable.petDicFrom.Add(fromid, id);
                        }
                    }
                    else
                    {
                        // Returns false even though the reply was a success, because the owner is
                        // neither accepted by getJudgeRoleId nor found in playerDic.
                        return false;
                    }
                }


            }

            return receiveData.isSuccess();
        }
















        /// <summary>
        /// 玩家摆摊物品提交成功
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool confirmStallTran(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("玩家摆摊成功");
                // The roleStall object is stored through confirmStallTranData. endStallTran passes
                // the same node to the same function, so start and end replies share one update
                // path.
                UtilJsonCommandData.confirmStallTranData(UtilJson.getData(receiveData.Data, "roleStall"));
            }

            return receiveData.isSuccess();
        }
        /// <summary>
        /// 玩家摆摊结束
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool endStallTran(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("玩家摆摊结束");
                // Same call as confirmStallTran, which means the end of a stall is taken from
                // whatever roleStall data the reply carries.
                UtilJsonCommandData.confirmStallTranData(UtilJson.getData(receiveData.Data, "roleStall"));
            }

            return receiveData.isSuccess();
        }
        /// <summary>
        /// 修改摊位售卖物品
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool stallAmendTran(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("玩家修改物品转发");
                // The stall data is stored first, so the window refreshed below reads the updated
                // stock.
                UtilJsonCommandData.confirmStallTranData(UtilJson.getData(receiveData.Data, "roleStall"));
                // roleId comes from the roleStall node and decides which open stall window, if
                // any, is refreshed.
                int roleId = UtilJson.getInt(UtilJson.getData(receiveData.Data, "roleStall"), "roleId");
                // For the local role's own stall, the scene's stallSettingCon is refreshed. For
                // another role's stall, comStallMessage runs first and then stallShopCon is
                // refreshed for that roleId.
                if (CQGameVariable._cqRoleBase.id == roleId)
                {
                    // Unity's FindObjectOfType returns null when no active instance exists, so a
                    // window that is not open is skipped.
                    stallSettingCon sc = UnityEngine.Object.FindObjectOfType<stallSettingCon>();
                    if (sc != null)
                    {
                        sc.setShopItem();
                    }
                }
                else
                {
                    UtilJsonCommandData.comStallMessage(receiveData.Data);
                    stallShopCon sc = UnityEngine.Object.FindObjectOfType<stallShopCon>();
                    if (sc != null)
                    {
                        sc.refresh(roleId);
                    }
                }
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 购买物品
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool buyStallItemTran(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                Log.log("购买物品后转发");
                // Same flow as stallAmendTran, run after a purchase: store roleStall, then refresh
                // either the owner's setting window or the shop window for that roleId.
                UtilJsonCommandData.confirmStallTranData(UtilJson.getData(receiveData.Data, "roleStall"));
                int roleId = UtilJson.getInt(UtilJson.getData(receiveData.Data, "roleStall"), "roleId");
                if (CQGameVariable._cqRoleBase.id == roleId)
                {
                    stallSettingCon sc = UnityEngine.Object.FindObjectOfType<stallSettingCon>();
                    if (sc != null)
                    {
                        sc.setShopItem();
                    }
                }
                else
                {
                    // comStallMessage gets the whole reply data, not only roleStall, before the
                    // shop window is refreshed.
                    UtilJsonCommandData.comStallMessage(receiveData.Data);
                    stallShopCon sc = UnityEngine.Object.FindObjectOfType<stallShopCon>();
                    if (sc != null)
                    {
                        sc.refresh(roleId);
                    }
                }
            }

            return receiveData.isSuccess();
        }



        /// <summary>
        /// 是否首次统计
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool isUmengFirst(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only logs the reply; nothing is stored.
                Log.error("是否首次统计+isUmengFirst");
            }
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 是否首次统计
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool addUmengFirst(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Only logs the reply, like isUmengFirst.
                Log.error("是否首次统计+addUmengFirst");

            }
            return receiveData.isSuccess();
        }






    }
}
