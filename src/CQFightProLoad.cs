/*
 * Runs the local player's time in a map scene. Awake asks the server to enter the map, with type 1
 * if a login has already finished and type 0 if not. OnAwake then builds the player for the role's
 * job from position and rotation strings, wires up the joystick and camera, and calls OnStart,
 * which sends a batch of startup requests on the first entry only. Update drives the player
 * controller and the pick cooldown, counts down while the enter-map reply is pending, and sends
 * fight.goNewMap once at level 35 on map 2. The Add*Data methods split fields out of server JSON
 * and hand them to the monster, player or pet looked up in the static CQGameVariable state, and
 * request the object through getFightObj when it is missing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WW;
using System;
using WW.Export;
using LitJson;
using HedgehogTeam.EasyTouch;
using DG.Tweening;
using PELSANEX.GNet;


public class CQFightProLoad : MonoBehaviour
{
    /// <summary>
    /// Set from CQGameVariable._cqplayerCon in OnAwake, before OnStart, and used every frame by
    /// Update once isFouYouPlayer is true.
    /// </summary>
    RoleController _conMove;
    GameObject player;

    ETCJoystick _etcJoystick;
    /// <summary>
    /// Static handle assigned in Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static CQFightProLoad Instance;
    [HideInInspector]
    public bool isStopEtcJoy = false;
    /// <summary>
    /// Awake hides its first child, so this object needs at least one child.
    /// </summary>
    public GameObject pingbi;

    [HideInInspector]
    public bool isFouYouPlayer = false;


    // 玩家主摄像机
    private CameraController _mainCamera;

    private float time;

    /// <summary>
    /// Countdown in seconds for the enter-map wait, reloaded from CQGameVariable.InMapRecTime on
    /// each request and each expiry.
    /// </summary>
    private float timers;


    /// <summary>
    /// Counts countdown expiries while the enter-map reply is pending; on the fourth it goes back
    /// to 0.
    /// </summary>
    private int index = 0;

    void Awake()
    {
        Instance = this;
        CQGameVariable.ClearnGuoTu();
        this.pingbi.transform.GetChild(0).gameObject.SetActive(false);
        this._mainCamera = MonoSingleton<CameraController>.Instance;
        // OnStart sets LoginEd true on the first entry, so the first scene after login sends type
        // 0 and later map loads send type 1.
        if (CQGameVariable.LoginEd)
        {
            this.inMap(1);
        }
        else
        {
            this.inMap(0);
        }
    }


    /// <summary>
    /// xyz and rxyz are '|'-separated component strings, for example "10|0|5"; clearing InMapRec
    /// here ends the Update countdown that inMap started.
    /// </summary>
    public void OnAwake(string xyz, string rxyz)
    {
        loadingCon.Instance.setBool(false);
        LoadingUGUI.instance.ONDISABLE();
        CQGameVariable.InMapRec = false;
        //根据职业创建对应预设的玩家
        switch (CQGameVariable._cqRoleBase.job)
        {
            // Jobs share prefabs in pairs: 1 and 2 use the ZSM prefab, 3 and 4 FSM, 5 and 6 DSM. A
            // job controller is added only when the prefab has no RoleController yet, and only
            // jobs 1 to 6 are handled.
            case 1:
                player = GameAuxiliary.getPlayerfab(CQStringConst.PlayerZSM);
                if (player.GetComponent<RoleController>() == null)
                {
                    player.AddComponent<ZS_RoleController>();
                }
                break;
            case 2:
                player = GameAuxiliary.getPlayerfab(CQStringConst.PlayerZSM);
                if (player.GetComponent<RoleController>() == null)
                {
                    player.AddComponent<ZS_RoleController>();
                }

                break;
            case 3:
                player = GameAuxiliary.getPlayerfab(CQStringConst.PlayerFSM);
                if (player.GetComponent<RoleController>() == null)
                {
                    player.AddComponent<FS_Rolecontroller>();
                }
                break;
            case 4:
                player = GameAuxiliary.getPlayerfab(CQStringConst.PlayerFSM);
                if (player.GetComponent<RoleController>() == null)
                {
                    player.AddComponent<FS_Rolecontroller>();
                }
                break;
            case 5:
                player = GameAuxiliary.getPlayerfab(CQStringConst.PlayerDSM);
                if (player.GetComponent<RoleController>() == null)
                {
                    player.AddComponent<DS_Rolecontroller>();
                }
                break;
            case 6:
                player = GameAuxiliary.getPlayerfab(CQStringConst.PlayerDSM);
                if (player.GetComponent<RoleController>() == null)
                {
                    player.AddComponent<DS_Rolecontroller>();
                }
                break;


        }
        player.name = CQGameVariable._cqRoleBase.id.ToString();
        // Publishes the player and its controller in CQGameVariable, which the message handlers
        // below and other code read from.
        CQGameVariable._cqplayer = player;
        CQGameVariable._cqplayerCon = player.GetComponent<RoleController>();
        // The NavMeshAgent is disabled while the transform is moved, because an enabled agent
        // keeps driving the transform from its own navmesh position; re-enabling it starts the
        // agent at the new spot.
        CQGameVariable._cqplayer.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        CQGameVariable._cqplayer.transform.position = UtilTools.splitVector3Ver(xyz, '|', StringSplitOptions.RemoveEmptyEntries);

        CQGameVariable._cqplayer.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
        CQGameVariable._cqplayerCon.IdSelf = CQGameVariable._cqRoleBase.id;
        CQGameVariable._cqplayerCon.levelSelf = CQGameVariable._cqRoleBase.Level;

        Log.error("角度" + rxyz);
        // The rotation string carries four components and is parsed as a quaternion rather than as
        // Euler angles.
        CQGameVariable._cqplayer.transform.rotation = UtilTools.splitQuaternion4(rxyz, '|', StringSplitOptions.RemoveEmptyEntries);


        _conMove = CQGameVariable._cqplayerCon;
        MonoSingleton<CreatUI>.Instance.OnAwake();
        CQGameVariable.isInPlayerMap = true;
        // Takes the first ETCJoystick found in the scene and shares it through CQGameVariable,
        // with keyboard simulation on and a fixed on-screen position.
        _etcJoystick = UnityEngine.Object.FindObjectOfType<ETCJoystick>();
        CQGameVariable._etcJoystick = _etcJoystick;
        CQGameVariable._etcJoystick.enableKeySimulation = true;
        CQGameVariable._etcJoystick.joystickType = ETCJoystick.JoystickType.Static;
        HedgehogTeam.EasyTouch.EasyTouch.SetLongTapTime(0.6f);
        CQGameSet.createBooth(CQGameVariable._cqRoleBase.id);
        // Must come after _conMove and the camera have been assigned, because OnStart calls into
        // both.
        OnStart();

        if (CQGameVariable._cqplayerCon != null)
        {
            BriraTroHelper.instance.SetRolePkValue(CQGameVariable._cqRoleBase.id, CQGameVariable._cqRoleBase.pkValue);
        }
    }
    public void goNewMap()
    {

        // The reply is handled by goNewMap_BlackCall, but auto attack is switched off right after
        // the send, without waiting for the reply.
        GameAuxiliary.sendDataWait(new JsonCommand("fight.goNewMap"), goNewMap_BlackCall);

        if (CQGameVariable._cqplayer != null && CQGameVariable._cqplayerCon != null)
        {
            CQGameVariable._cqplayerCon.openAutoAttack = false;
        }
    }
    /// <summary>
    /// Only reports whether the server returned success; nothing else is done with the reply.
    /// </summary>
    public bool goNewMap_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //进入地图
    public void inMap(int id)
    {
        // Sets InMapRec and reloads timers so Update starts counting down until OnAwake clears
        // InMapRec, and turns on the loading indicator.
        JsonCommand command = new JsonCommand("role.inMap");
        command.appendParam("type", id);
        Log.error("进入地图主动早早早早早早早早早早早");
        CQGameVariable.InMapRec = true;
        timers = CQGameVariable.InMapRecTime;
        loadingCon.Instance.setBool(true);


        GameAuxiliary.sendDataWait(command, inMap_BlackCall);


    }
    /// <summary>
    /// Returns the success flag only; the map itself is entered when OnAwake is called with the
    /// spawn data.
    /// </summary>
    public bool inMap_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void getLoginNotice()
    {
        // isFirst turns true only after a reply that contains a notice node, so until then the
        // request is sent again on each call.
        if (CQGameVariable.isFirst == false)
        {
            GameAuxiliary.sendDataWait(new JsonCommand("acti.getLoginNotice"), in_BlackCall);
        }
    }

    public bool in_BlackCall(ReceiveData data)
    {
        // The reply is cast before the success check, so it has to be a JsonReceiveData.
        JsonReceiveData _data = (JsonReceiveData)data;

        if (data.isSuccess())
        {
            // Returns true only for a successful reply with a notice node; a failure or a reply
            // with no notices returns false and leaves isFirst unchanged.
            if (UtilJson.hasNode(_data.Data, "notice"))
            {
                CQGameVariable.isFirst = true;

                // isFirst is set on every map, but notices are stored and shown only when mapId is
                // not 1.
                if (CQGameVariable._cqRoleBase.mapId != 1)
                {
                    JsonData notice = UtilJson.getData(_data.Data, "notice");


                    for (int i = 0; i < notice.Count; i++)
                    {
                        noticeData data1 = new noticeData(notice[i]);
                        CQGameVariable.noticeDataList.Add(data1);
                    }
                    // Looks up the main interface under MainUI and asks it to build the notice
                    // display from the list filled above.
                    GameObject mainObj = GameObject.Find("MainUI").transform.Find("mainInterface").gameObject;
                    if (mainObj != null && mainObj.GetComponent<mainInterface>())
                    {
                        mainObj.GetComponent<mainInterface>().createNotice();
                    }
                }

                return true;
            }

        }
        return false;
    }
    public void GetRemainTime()
    {
        JsonCommand command = new JsonCommand("fight.getRemainTime");
        // Asks for the remaining time of the fight whose id is held in GameVariable.fightData.
        command.appendParam("fightId", GameVariable.fightData.FightID);
        GameAuxiliary.sendDataWait(command, GetRemainTime_BlackCall);
    }
    public bool GetRemainTime_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData _json = (data as JsonReceiveData).Data;
            // Stores remainTime as a long in fightData.JiaShiTime.
            GameVariable.fightData.JiaShiTime = UtilJson.getLong(_json, "remainTime");
            Log.error(_json);
            return true;
        }
        else
        {
            // Always false here, since this branch is reached only on failure.
            return data.isSuccess();
        }
    }
    /// <summary>
    /// Starts the controller and the camera, then on the first entry only sends the login-time
    /// requests.
    /// </summary>
    public void OnStart()
    {
        isFouYouPlayer = true;
        _conMove.OnStart();
        _mainCamera.OnAwake();


        // LoginEd is set before the requests go out, so this block runs once per login even when
        // OnStart is called again on later map loads.
        if (CQGameVariable.LoginEd == false)
        {
            CQGameVariable.LoginEd = true;

            BriraTroHelper.getGuildInfo();//仙盟消息

            if (CQGameVariable.autoYaoStr != "")
            {
                BriraTroHelper.getAutoYao();//自动吃药
            }

            // Items are requested only when nothing is cached in PropDatas, and then about one
            // second after the equipment request just below.
            if (CQGameVariable.PropDatas.Count <= 0)
            {
                DTime.ExecuteAfterSeconds(1f, () =>          //加延时加载下 装备和道具之间会冲突 导致所有物品无法显示
                    {
                        CQGameSet.sendGetAllItem();
                    }
                    );
            }



            CQGameSet.sendGetAllEquip();



            // The auto-pick setting is sent only when equipstr is not empty.
            if (CQGameVariable.equipstr != "")
            {
                CQGameSet.setSendPcikStr();  // 发送自动pick
            }

            BriraTroHelper.getSkillCon(); //自动释放技能


            BriraTroHelper.instance.getMapItem(1); //获取地图掉落
            BriraTroHelper.instance.getMedi();  //摄灵

            BriraTroHelper.instance.sendGetLevelRank(1);
            MonoSingleton<XiaoZuDui>.Instance.getMyTeamList();
            getLoginNotice();
        }
    }
    // 是否拾取cd
    private void judgeCanPick()
    {
        // While waitePick is set, pickCdTime drops by the frame time. Once it falls below zero it
        // is reloaded from pickChuShiCdTime and picking is allowed again. For example, a 1-second
        // cooldown at 60 frames per second clears after about 60 frames.
        if (CQGameVariable.waitePick == true)
        {
            CQGameVariable.pickCdTime -= Time.deltaTime;
            if (CQGameVariable.pickCdTime < 0)
            {
                CQGameVariable.pickCdTime = CQGameVariable.pickChuShiCdTime;
                CQGameVariable.waitePick = false;
            }
        }

    }

    /// <summary>
    /// One-shot latches: index2 stops goNewMap from being resent every frame, and index3 stops the
    /// enter-map countdown after the wait dialog has been raised.
    /// </summary>
    int index2 = 0;
    int index3 = 0;
    void Update()
    {
        if (isFouYouPlayer)
        {
            _conMove.OnUpdate();
            judgeCanPick();
        }
        // Runs only while no scene is loading, the enter-map reply is pending and the dialog has
        // not yet been raised. Each expiry of InMapRecTime adds one to index. On the fourth
        // expiry, about 20 s if InMapRecTime is 5, the loading indicator is shown, index3 latches
        // and NetTanKuang is flagged first if it is not already showing.
        if (CQGameVariable.isloading == false && CQGameVariable.InMapRec == true && this.index3 == 0)
        {
            timers -= Time.deltaTime;
            if (timers <= 0f)
            {
                timers = CQGameVariable.InMapRecTime;
                this.index++;
                if (this.index >= 4)
                {
                    loadingCon.Instance.setBool(true);
                    Log.error(timers);
                    this.index3 = 1;
                    if (NetTanKuang.instance.isShowing() == false)
                    {
                        NetTanKuang.instance.SetFirst(true);
                    }
                    this.index = 0;
                }
            }
        }
        // Needs the level to equal exactly 35 on map 2; index2 latches so the request goes out
        // once even though the condition stays true on later frames.
        if (CQGameVariable._cqRoleBase.Level == 35 && this.index2 == 0 && CQGameVariable._cqRoleBase.mapId == 2)
        {
            this.index2 = 1;
            goNewMap();
        }
    }
    IEnumerator execu()
    {
        yield return null;
    }
    /// <summary>
    /// The camera is updated in LateUpdate so it follows the position the controller set in Update
    /// during the same frame.
    /// </summary>
    void LateUpdate()
    {
        if (isFouYouPlayer)
        {
            _mainCamera.OnLateUpdate();
        }
    }




    //人物攻击协议
    public void AddMonsterAtcData(JsonData truedata)
    {
        // Reads the attacker, its position string, the target and the target type from the message
        // and hands them on; the attack is then applied only while isInPlayerMap is set.
        Int32 roleId = UtilJson.getInt(truedata, "id");
        string pos = UtilJson.getStr(truedata, "pos");
        Int32 targetId = UtilJson.getInt(truedata, "targetId");
        Int32 targetTypeId = UtilJson.getInt(truedata, "targetTypeId");
        Int32 typeId = UtilJson.getInt(truedata, "typeId");
        ComAddMonsterAtcData(roleId, pos, targetId, targetTypeId, typeId);
    }
    void ComAddMonsterAtcData(Int32 roleId, string pos, Int32 targetId, Int32 targetTypeId, Int32 typeId)
    {
        if (CQGameVariable.isInPlayerMap == true)
        {
            // An unknown monster triggers a fetch with the message's typeId, and this attack is
            // dropped rather than kept for later.
            MonsterBase mos = CQGameVariable.getRole(roleId) as MonsterBase;
            if (mos == null)
            {
                BriraTroHelper.instance.getFightObj(roleId, typeId);
                return;
            }

            // pos is a '|'-separated vector string, parsed in the same way as the spawn position.
            Vector3 posVec = UtilTools.splitVector3Ver(pos, '|', StringSplitOptions.RemoveEmptyEntries);

            mos.HitTarget(posVec, targetId, targetTypeId);

        }
    }

    //添加移动数据
    public void AddMonsterMoveData(JsonData truedata)
    {
        Int32 roleId = UtilJson.getInt(truedata, "id");
        string posStar = UtilJson.getStr(truedata, "posStar");
        string roStar = UtilJson.getStr(truedata, "roStar");
        string roEnd = UtilJson.getStr(truedata, "roEnd");
        string posEnd = UtilJson.getStr(truedata, "posEnd");
        float speed = UtilJson.getFloat(truedata, "speed");
        Int32 fromRoleId = UtilJson.getInt(truedata, "fromRoleId");
        // The timer argument is always 0 from this path.
        ComAddMonsterMoveData(roleId, posStar, roStar, posEnd, roEnd, speed, 0, fromRoleId);
    }
    void ComAddMonsterMoveData(Int32 roleId, string posStar, string roStar, string posEnd, string roEnd, float speed, Int64 timer, Int32 fromRoleId)
    {
        if (CQGameVariable.isInPlayerMap == true)
        {
            MonsterBase mos = CQGameVariable.getRole(roleId) as MonsterBase;
            // A missing monster is requested with type 2, but unlike the attack path the lookup is
            // repeated below, and the move is applied if the monster is already present by then.
            if (mos == null)
            {
                BriraTroHelper.instance.getFightObj(roleId, 2);
            }
            // The move is applied only when getJudgeRoleId returns false for fromRoleId.
            if (CQGameVariable.getJudgeRoleId(fromRoleId) == false)
            {
                mos = CQGameVariable.getRole(roleId) as MonsterBase;

                if (mos)
                {
                    mos.RecMoveData(roleId, posStar, roStar, posEnd, roEnd, speed, timer);

                }

            }

        }
    }


    //自己5000cd旋转数据
    public void AddMoveDirData(JsonData truedata)
    {

        Int32 roleId = UtilJson.getInt(truedata, "id");
        ComAddMoveDir(truedata, roleId);
    }
    /// <summary>
    /// The local role id goes to the player's own controller; any other id goes to its playerDic
    /// entry, and an unknown id is only logged, with no fetch.
    /// </summary>
    void ComAddMoveDir(JsonData truedata, Int32 roleId)
    {
        if (roleId != CQGameVariable._cqRoleBase.id)
        {
            if (CQGameVariable.playerDic.ContainsKey(roleId))
            {
                CQGameVariable.playerDic[roleId].RecMoveDir(truedata);
            }
            else
            {
                Log.error("玩家字典不包含id" + roleId);
            }
        }
        else
        {
            CQGameVariable._cqplayerCon.RecMoveDir(truedata);
        }


    }
    //添加其他玩家数据
    public void AddOtherData(JsonData truedata)
    {
        Int32 roleId = UtilJson.getInt(truedata, "id");
        string posStar = UtilJson.getStr(truedata, "posStar");
        string roStar = UtilJson.getStr(truedata, "roStar");
        string roEnd = UtilJson.getStr(truedata, "roEnd");
        string posEnd = UtilJson.getStr(truedata, "posEnd");
        float speed = UtilJson.getFloat(truedata, "speed");
        ComOtherData(roleId, posStar, roStar, posEnd, roEnd, speed, 0);
    }
    void ComOtherData(Int32 roleId, string posStar, string roStar, string posEnd, string roEnd, float speed, Int64 timer)
    {
        // Moves for the local role are ignored. An unknown player is logged and requested with
        // type 1, and this move is dropped.
        if (roleId != CQGameVariable._cqRoleBase.id && CQGameVariable.isInPlayerMap == true)
        {
            if (CQGameVariable.playerDic.ContainsKey(roleId))
            {
                CQGameVariable.playerDic[roleId].InitMoveData(roleId, posStar, roStar, posEnd, roEnd, speed, timer);
            }
            else
            {
                Log.error("玩家字典不包含id" + roleId);
                BriraTroHelper.instance.getFightObj(roleId, 1);
            }

        }
    }
    //玩家攻击普通攻击
    public void AddOtherDataAccackPu(JsonData truedata)
    {
        Int32 roleId = UtilJson.getInt(truedata, "id");
        string skilldir = UtilJson.getStr(truedata, "skillDir");
        string posEnd = UtilJson.getStr(truedata, "posEnd");
        string roEnd = UtilJson.getStr(truedata, "roEnd");
        Int32 acId = UtilJson.getInt(truedata, "skillId");
        Int32 targetId = UtilJson.getInt(truedata, "targetId");
        ComOtherPlayerAtcPu(roleId, acId, skilldir, posEnd, roEnd, 0, targetId);

    }

    void ComOtherPlayerAtcPu(Int32 roleId, Int32 acId, string skilldir, string posEnd, string roEnd, Int64 timer, Int32 targetId)
    {
        // Attacks by the local role or by players not in playerDic are skipped without a log or a
        // fetch.
        if (roleId != CQGameVariable._cqRoleBase.id && CQGameVariable.playerDic.ContainsKey(roleId))
        {
            CQGameVariable.playerDic[roleId].InitAttackPu(roleId, acId, skilldir, posEnd, roEnd, timer, targetId);
        }
    }

    // 宠物攻击协议
    public void AddPetDataAccackPu(JsonData truedata)
    {
        Int32 roleId = UtilJson.getInt(truedata, "id");
        string skilldir = UtilJson.getStr(truedata, "skillDir");
        string posEnd = UtilJson.getStr(truedata, "posEnd");
        string roEnd = UtilJson.getStr(truedata, "roEnd");
        Int32 acId = UtilJson.getInt(truedata, "skillId");
        Int32 targetId = UtilJson.getInt(truedata, "targetId");
        ComPetPlayerAtcPu(roleId, acId, skilldir, posEnd, roEnd, 0, targetId);
    }
    void ComPetPlayerAtcPu(Int32 roleId, Int32 acId, string skilldir, string posEnd, string roEnd, Int64 timer, Int32 targetId)
    {
        // Pet attacks are played through the OtherPlayer component on the pet's object, while pet
        // moves go through PetOther.
        if (CQGameVariable.petDic.ContainsKey(roleId))
        {
            CQGameVariable.petDic[roleId].gameObject.GetComponent<OtherPlayer>().InitAttackPu(roleId, acId, skilldir, posEnd, roEnd, timer, targetId);
        }
        else
        {
            Log.error("不包含");
        }
    }
    //添加宠物移动数据
    public void AddPetDataMove(JsonData truedata)
    {
        Int32 roleId = UtilJson.getInt(truedata, "id");
        string posStar = UtilJson.getStr(truedata, "posStar");
        string roStar = UtilJson.getStr(truedata, "roStar");
        string roEnd = UtilJson.getStr(truedata, "roEnd");
        string posEnd = UtilJson.getStr(truedata, "posEnd");
        float speed = UtilJson.getFloat(truedata, "speed");
        ComPetDataMove(roleId, posStar, roStar, posEnd, roEnd, speed, 0);
    }
    void ComPetDataMove(Int32 roleId, string posStar, string roStar, string posEnd, string roEnd, float speed, Int64 timer)
    {
        // An unknown pet is logged and requested with type 4, and this move is dropped.
        if (CQGameVariable.petDic.ContainsKey(roleId))
        {
            CQGameVariable.petDic[roleId].gameObject.GetComponent<PetOther>().InitMoveData(roleId, posStar, roStar, posEnd, roEnd, speed, timer);
        }
        else
        {
            Log.error("字典不包含id" + roleId);
            BriraTroHelper.instance.getFightObj(roleId, 4);
        }
    }
    //设置宠物目标
    public void setPettarget(Int32 id, Int32 index, Int32 muBiao)
    {
        // Acts only when id is the pet mapped to the local role in petDicFrom. index 1, 2 and 3
        // choose which target field of the pet's CharBase receives the object of role muBiao, any
        // other index does nothing, and a muBiao with no role behind it leaves the field
        // unchanged.
        if (CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
        {
            if (CQGameVariable.petDicFrom[CQGameVariable._cqRoleBase.id] == id)
            {
                if (CQGameVariable.petDic.ContainsKey(id))
                {

                    switch (index)
                    {
                        case 1:
                            if (CQGameVariable.getRole(muBiao))//宠物攻击怪物目标
                            {
                                CQGameVariable.petDic[id].GetComponent<CharBase>().AttZRTarget = CQGameVariable.getRole(muBiao).gameObject;

                            }
                            break;
                        case 2:
                            if (CQGameVariable.getRole(muBiao))
                            {
                                CQGameVariable.petDic[id].GetComponent<CharBase>().ZRAttTarget = CQGameVariable.getRole(muBiao).gameObject;
                            }
                            break;
                        case 3:
                            if (CQGameVariable.getRole(muBiao))
                            {
                                CQGameVariable.petDic[id].GetComponent<CharBase>().AttSelfTarget = CQGameVariable.getRole(muBiao).gameObject;
                            }

                            break;
                    }
                }
                else
                {
                    WW.Log.error("Petdic不包含" + id);
                }
            }
        }

    }


    void OnDestroy()
    {
        Log.log("222+xiaohui");
    }


    void OnDisable()
    {
        Log.log(1212);
    }



    public void exitGame()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("role.exitGame"), exitGame_BlackCall);
    }
    public bool exitGame_BlackCall(ReceiveData data)
    {
        // On success the socket is closed before the login scene loads, and the static
        // dictionaries are cleared; on failure nothing changes and false is returned.
        if (data.isSuccess())
        {
            UtilConnection.sockeClose();
            BriraTroHelper.instance.SceneLoading(CQGameVariable.Login, 1);
            GameVariable.isLogion = false;
            CQGameVariable.ClearnAllDic();
            return true;
        }
        else
        {

            return data.isSuccess();
        }
    }

}
