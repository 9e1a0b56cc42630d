/*
 * Holds the client's global static state. This covers the local role and its controller, lookup
 * maps for other players, monsters, NPCs, pets and bosses, and account data such as items, mail,
 * currency, skills, chat, trade and stall state. Roles are resolved by id through getRole, and
 * ComOtherPet shows how a pet enters petDic and petDicFrom. Team and guild views are derived on
 * read from myDuiWu, myCQGuildData and playerDic and cached in private maps, and the team and
 * guild pet views are built from those in turn. ClearnGuoTu drops map-scoped entries, while
 * ClearnAllDic also resets account data and login flags.
 */
using System;
using System.Collections.Generic;
using LitJson;
using WW;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every member is static, so values persist for the whole process and are shared by every caller;
/// ClearnGuoTu and ClearnAllDic are the members here that reset them in bulk.
/// </summary>
public class CQGameVariable : GameVariable
{
    public static int isRecover = 0;//0表示正常，1表示充值无法领取，需要回传

    //声音 音乐
    public static bool isSoundbg = false;
    public static bool isSoundUI = false;
    public static bool isumeng  = true;
    public static bool isbugly  = false;

    public static string umengAndroidAppkey = "YOUR_UMENG_ANDROID_APPKEY";
    public static string umengIosAppkey = "YOUR_UMENG_IOS_APPKEY";
    public static string buglyAndroidAppId = "YOUR_BUGLY_ANDROID_APPID";
    public static string buglyIosAppId = "YOUR_BUGLY_IOS_APPID";

    //角色被攻击是否首次
    public static bool isFirst = false;
    public static bool isFirstRecharge = false;

    //boss活动开始 是否提醒 key 活动id value 是否提示
    public static int[] BossActIdList = new int[]{2, 7, 8, 9};
    public static Dictionary<int, bool> isBossNoticeDic = new Dictionary<int, bool>();

    //地图跑点的时候多点跑的个数
    public static int MulPaodian_Num = 1;

    //战士首次被打计时器
    public static string firstZs = "";
    public static string firstFs = "";
    public static string firstDs = "";

    //存储角色实例化对象本身 这个作为本地角色使用 
    public static CQRoleBase _cqRoleBase;

    public static GameObject _cqplayer;

    /// <summary>
    /// Lazily resolves and caches the RoleController on _cqplayer: a read while the cache is null
    /// fetches it with GetComponent, and Unity's == null overload also reports a destroyed cached
    /// component as null, which triggers a new lookup. Changing _cqplayer does not refresh a live
    /// cache; assign this property, or null, to force a new lookup. Returns null while _cqplayer is
    /// unset.
    /// </summary>
    public static RoleController _cqplayerCon
    {
        get
        {
            if (cqplayerCon == null && _cqplayer != null)
            {
                cqplayerCon = _cqplayer.GetComponent<RoleController>();
            }
            return cqplayerCon;
        }
        set { cqplayerCon = value; }
    }

    static private RoleController cqplayerCon;

    public static bool chuansong;

    public static ETCJoystick _etcJoystick;

    /// <summary>
    /// Looks up the object named Pool with GameObject.Find on every read, without caching, so each
    /// read is a scene search and yields null when no active object has that name.
    /// </summary>
    public static GameObject Pool
    {
        get
        {
            GameObject pool = GameObject.Find("Pool");
            if (pool != null)
            {
                return pool;
            }
            return GameObject.Find("Pool");
        }
    }

    //攻击类型
    public static AttackType _cqAttacType = AttackType.heping;

    public static bool InMapRec = false;//是否开启切换地图计时器
    public static float InMapRecTime = 8;

    //注册等返回按键
    //登录成功以后 移植到游戏管理类 goseverList.cs 加载场景时候判断 临时使用
    public static int sign = 0;
    
    //错误打印
    public static bool isPrintError = false;
    
    //当前角色的下标
    public static int currentRolePos = 1;

    public static string Login = "Login";

    //坐标包发送间隔
    public static float tongbuTime = 0.2f;
    
    /// <summary>
    /// Read once, when the class is first initialised, and not refreshed afterwards.
    /// </summary>
    public static string deviceInfo = SystemInfo.deviceUniqueIdentifier;
    //我的地图上面的名字
    public static Dictionary<int, CQ_Base_Role> miniiconDic = new Dictionary<int, CQ_Base_Role>();
    
    #region 所有玩家、怪物对象
    /// <summary>
    /// 所有的玩家
    /// </summary>
    public static Dictionary<int, OtherPlayer> playerDic = new Dictionary<int, OtherPlayer>();

    /// <summary>
    /// 所有的怪物
    /// </summary>
    public static Dictionary<int, MonsterBase> monsterDic = new Dictionary<int, MonsterBase>();

    /// <summary>
    /// 所有的npc
    /// </summary>
    public static Dictionary<int, GameObject> npcDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// 所有的宠物
    /// </summary>
    public static Dictionary<int, CQ_Base_Role> petDic = new Dictionary<int, CQ_Base_Role>();

    /// <summary>
    /// Keyed by pet id with the pet's GameObject as value; filled by the PetDuiWuDic and
    /// PetGuildDic getters, emptied by both Clearn methods, and an id is dropped when ComOtherPet
    /// respawns that pet.
    /// </summary>
    private static Dictionary<int, GameObject> petDuiWuDic = new Dictionary<int, GameObject>();
    private static Dictionary<int, GameObject> petGuildDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// 所有宠物主人
    /// </summary>
    public static Dictionary<int, int> petDicFrom = new Dictionary<int, int>();

    /// <summary>
    /// 所有的boss
    /// </summary>
    public static Dictionary<int, MonsterBase> bossDic = new Dictionary<int, MonsterBase>();

    //是否进入游戏地图
    public static bool isInPlayerMap = false;
    
    #endregion

    //队伍成员
    private static Dictionary<int, GameObject> duiwuRoleDic = new Dictionary<int, GameObject>();

    //小组队伍成员 队伍中小组队伍成员信息
    public static Dictionary<int, xiaozuchengyuan> duiwuRoleDic_xiaozudui = new Dictionary<int, xiaozuchengyuan>();

    //行会成员
    private static Dictionary<int, GameObject> hanghuiRoleDic = new Dictionary<int, GameObject>();

    //闪名玩家
    public static Dictionary<int, OtherPlayer> shaneRoleDic = new Dictionary<int, OtherPlayer>();

    //属性
    private static Dictionary<int, CQPackData> propDatas = new Dictionary<int, CQPackData>();
    /// <summary>
    /// The setter swaps the whole backing map, and ClearnAllDic clears whichever map is current at
    /// that moment; MailDatas, CqCurrencyData and CqEquipsList behave the same way.
    /// </summary>
    public static Dictionary<int, CQPackData> PropDatas
    {
        get { return propDatas; }
        set { propDatas = value; }
    }
    //自动回城的组件
    public static OnclikMove getOnclickMove()
    {
        // Nothing is cached: each call searches the scene with FindObjectOfType and returns the
        // OnclikMove found, or null when none is active.
        OnclikMove mmm = null;
        if(mmm ==null)
        {
            return UnityEngine.Object.FindObjectOfType<OnclikMove>();
        }
        return mmm;
    }

    //自动接受附近的单挑邀请
    public static bool ZiDongJieShouFujinapp = false;
    //自动接受附近的组队邀请
    public static bool ZiDongJieShouGuildapp = false;
    //自动反击
    public static bool AutoAttack = false;
    
//技能CD时间
    public static float skillCdTime = 0;
    public static float pickCdTime = 0;
    public static float pickChuShiCdTime = 0.1f;
//抓怪计时器 等待抓怪的等待时间
    public static bool waitePick = false;

    //邮件列表
    private static Dictionary<int, mailItemData> mailDatas = new Dictionary<int, mailItemData>();
    public static List<mailItemData> mailDatasScrllList = new List<mailItemData>();
    public static Dictionary<int, mailItemData> MailDatas
    {
        get { return mailDatas; }
        set { mailDatas = value; }
    }

    //货币数据
    private static Dictionary<cqCurrency, int> cqCurrencyData = new Dictionary<cqCurrency, int>();

    public static Dictionary<cqCurrency, int> CqCurrencyData
    {
        get { return cqCurrencyData; }
        set { cqCurrencyData = value; }
    }

    private static Dictionary<int, CQPackData> cqEquipsList = new Dictionary<int, CQPackData>();

    public static Dictionary<int, CQPackData> CqEquipsList
    {
        get { return cqEquipsList; }
        set { cqEquipsList = value; }
    }

    public static int replaceId = 0;
    public static int dressId = 0;

    //队伍信息
    public static DuiWuData myDuiWu = null;

    //伙伴信息
    public static CQGuildData myCQGuildData = null;

    //人物排行榜(战力排行榜)
    public static int rankConType = 1;//1 战力 2 等级 3 公会
    /// <summary>
    /// These ranking lists and rankConType are not touched by either Clearn method, so their values
    /// survive a ClearnAllDic reset.
    /// </summary>
    public static List<TeamLevelRkData> TeamLevelRkDataList = null;
    public static List<TeamLevelRkData> TeamGuildRkDataList = null;
    public static List<TeamLevelRkData> TeamGuildfightRkData = null;

    //所有队伍成员
    public static Dictionary<int, GameObject> DuiwuRoleDic
    {
        // Adds team members that are present in playerDic, but never the local hero. Entries are
        // only ever added here. Only ClearnAllDic and ClearnGuoTu empty the backing map, so members
        // who leave stay in it until logout or a map change.
        get
        {
            if (myDuiWu != null)
            {
                for (int i = 0; i < myDuiWu.duiwuListRole.Count; i++)
                {
                    if (playerDic.ContainsKey(myDuiWu.duiwuListRole[i].RoleId))
                    {
                        Log.error(duiwuRoleDic.ContainsKey(myDuiWu.duiwuListRole[i].RoleId));
                        if (!duiwuRoleDic.ContainsKey(myDuiWu.duiwuListRole[i].RoleId) &&
                            !getJudgeRoleId(myDuiWu.duiwuListRole[i].RoleId))
                        {
                            
                            duiwuRoleDic.Add(myDuiWu.duiwuListRole[i].RoleId,
                                playerDic[myDuiWu.duiwuListRole[i].RoleId].gameObject);
                        }
                    }
                }
            }

            return duiwuRoleDic;
        }
    }

    //所有行会成员
    public static Dictionary<int, GameObject> HanghuiRoleDic
    {
        // Guild counterpart of DuiwuRoleDic: each read adds guild members who are present in
        // playerDic, skipping the local hero and ids already stored. Nothing here removes entries,
        // so members who leave stay until ClearnGuoTu or ClearnAllDic.
        get
        {
            if (myCQGuildData != null)
            {
                for (int i = 0; i < myCQGuildData.cqguildRoleList.Count; i++)
                {
                    if (playerDic.ContainsKey(myCQGuildData.cqguildRoleList[i].RoleId) &&
                        !hanghuiRoleDic.ContainsKey(myCQGuildData.cqguildRoleList[i].RoleId) &&
                        !getJudgeRoleId(myCQGuildData.cqguildRoleList[i].RoleId))
                    {
                        hanghuiRoleDic.Add(myCQGuildData.cqguildRoleList[i].RoleId,
                            playerDic[myCQGuildData.cqguildRoleList[i].RoleId].gameObject);
                    }
                }
            }

            return hanghuiRoleDic;
        }
    }
    
    /// <summary>
    /// Reading this first re-runs the DuiwuRoleDic getter, then adds, for each team member with a
    /// pet listed in petDicFrom, that pet's GameObject keyed by pet id. petDic is indexed without a
    /// check, so every pet id stored in petDicFrom must also be a key of petDic; ComOtherPet adds
    /// both together and both Clearn methods empty both.
    /// </summary>
    public static Dictionary<int, GameObject> PetDuiWuDic
    {
        get
        {
            foreach (var roleId in DuiwuRoleDic)
            {
                if (petDicFrom.ContainsKey(roleId.Key) && !getJudgeRoleId(roleId.Key) &&
                    !petDuiWuDic.ContainsKey(petDicFrom[roleId.Key]))
                {
                    petDuiWuDic.Add(petDicFrom[roleId.Key], petDic[petDicFrom[roleId.Key]].gameObject);
                }
                
            }

            return petDuiWuDic;
        }
    }

    /// <summary>
    /// Same as PetDuiWuDic, but built from guild members. Entries are added here, and are removed
    /// by ClearnAllDic, ClearnGuoTu, or when ComOtherPet respawns a known pet.
    /// </summary>
    public static Dictionary<int, GameObject> PetGuildDic
    {
        get
        {
            foreach (var roleId in HanghuiRoleDic)
            {
                if (petDicFrom.ContainsKey(roleId.Key) && !petGuildDic.ContainsKey(petDicFrom[roleId.Key]) && !getJudgeRoleId(roleId.Key))
                {
                    petGuildDic.Add(petDicFrom[roleId.Key], petDic[petDicFrom[roleId.Key]].gameObject);
                }
                
            }

            return petGuildDic;
        }
    }

    //所有的技能魔法
    public static Dictionary<int, SkillConData> magicplaceDic = new Dictionary<int, SkillConData>();

    private static List<SkillConData> magicplaceNengList = new List<SkillConData>();

    /// <summary>
    /// Rebuilt from magicplaceDic on every read into one shared list, keeping only skills with
    /// Level above 0 and ShiFouBeiDong false, in the dictionary's enumeration order. Example:
    /// entries with Level 2 and Level 0, both with ShiFouBeiDong false, yield a list holding only
    /// the first. The same list instance is cleared and refilled, so a reference kept from an
    /// earlier read changes on the next read. Contains stops one object stored under two keys from
    /// appearing twice.
    /// </summary>
    public static List<SkillConData> MagicplaceNengList
    {
        get
        {
            magicplaceNengList.Clear();
            foreach (var skill in magicplaceDic.Values)
            {
                if (skill.Level > 0 && !skill.ShiFouBeiDong&& !magicplaceNengList.Contains(skill))
                {
                    magicplaceNengList.Add(skill);
                }
            }

            return magicplaceNengList;
        }
    }

    public static Dictionary<int, int> magicConDic = new Dictionary<int, int>();
    public static Dictionary<int, int> mediConDic = new Dictionary<int, int>();

    public static Dictionary<int, kuaijieYao> mediAllDic = new Dictionary<int, kuaijieYao>();
    private static List<kuaijieYao> mediNengList = new List<kuaijieYao>();

    /// <summary>
    /// Same pattern as MagicplaceNengList: the shared list is cleared and refilled on every read
    /// with the mediAllDic items whose Num is above 0. Example: items with Num 3 and Num 0 yield a
    /// one-item list.
    /// </summary>
    public static List<kuaijieYao> MediNengList
    {
        get
        {
            mediNengList.Clear();
            foreach (var item in mediAllDic.Values)
            {
                if (item.Num>0 && !mediNengList.Contains(item))
                {
                    mediNengList.Add(item);
                }
            }

            return mediNengList;
        }
    }

    //公会
    public static List<JsonData> getGuildList = new List<JsonData>();
    public static List<JsonData> getGuildApplyList = new List<JsonData>();

    public static Dictionary<int, privatePlayerData> privateDataList = new Dictionary<int, privatePlayerData>();//私聊玩家数据
    public static Dictionary<int, List<roleChatRceData>> privateDialogueList = new Dictionary<int, List<roleChatRceData>>();//私聊对话记录

    //1 没有的玩家 2玩家上线了
    public static Dictionary<int, privatePlayerData> needPlayerData = new Dictionary<int, privatePlayerData>();//需求人员
    public static List<privatePlayerData> needPlayerDataScrllList = new List<privatePlayerData>();//需求人列表

    public static Dictionary<int, List<roleChatRceData>> chatDialogueList = new Dictionary<int, List<roleChatRceData>>();//没有聊天记录

    public static List<roleChatRceData> noticeChatList = new List<roleChatRceData>();

    //仓库数据
    public static Dictionary<int, CQPackData> allWareItems = new Dictionary<int, CQPackData>();

    //所有掉落的物品
    public static Dictionary<int, CQItemData> allItemDropDic = new Dictionary<int, CQItemData>();

    /// <summary>
    /// Entries are separated by '|' and fields within an entry by '#'; ClearnAllDic sets this
    /// string to empty and also empties autoYaoList.
    /// </summary>
    public static string autoYaoStr = "0#1#20#1.2|1#1#20#1.2|2#1#20#1.2|3#1#20#1.2|4#1#20#1.2";
    
    public static List<string[]> autoYaoList = new List<string[]>();

    /// <summary>
    /// Uses the same '|' and '#' separators as autoYaoStr; ClearnAllDic sets it to empty and also
    /// empties equipst.
    /// </summary>
    public static string equipstr = "1#0#1|1#1#1|1#2#1||1#3#1|1#4#1|1#5#1|1#6#1|2#0#0|2#1#0|2#2#0||2#3#0|2#4#0|2#5#0|2#6#0|3#0#0|3#1#0|3#2#0||3#3#0|3#4#0|3#5#0|3#6#0";

    public static List<int[]> equipst = new List<int[]>();
    
    public static string tempSkillCon = "201|202|203|204|205|206";

    public static string tempskillAll = "201#3|203#3|202#3|204#3|205#3|206#3|207#3|208#3|209#3|10#3|11#3|12#3";


    /// <summary>
    /// 正在交易的角色
    /// </summary>
    public static int beingDealId = 0;


    /// <summary>
    /// 交易状态，0无交易，1发起交易，2，被es
    /// </summary>
    public static dealStateType myDealStateType = dealStateType.dealNo;

    /// <summary>
    /// 是否拖动物品中
    /// </summary>
    public static bool dragItem = false;

    /// <summary>
    /// 是否在摆摊中
    /// </summary>
    public static stallStateType myStallStateType = stallStateType.stallState_Not;

    public static Dictionary<int, stallBoothData> stallBoothDataList = new Dictionary<int, stallBoothData>();

    public static Dictionary<int,stallMessageData> stallMessageDataList = new Dictionary<int, stallMessageData>();

    public static Dictionary<int,friendData> friendDataList = new Dictionary<int, friendData>();
    public static List<friendData> friendDataScrllList = new List<friendData>();

    public static List<governmentData> governmentDataList = new List<governmentData>();
    public static List<noticeData> noticeDataList = new List<noticeData>();

    public static signInData mySignInData;

    public static cityInfoData myCityInfoData;
    public static string wxOpenId = "";

    public static int loginType = 0;

    public static propDetailsEnumType itPropDetailsEnumType = propDetailsEnumType.otherView;

    public static bool isloading = false;

    
    //优化 加载界面
    public static  bool isXiaoTui = false;

    public static JsonData roleListData = new JsonData();

    public static float timeDiaoXian = 60;

    /// <summary>
    /// Buffs kept for the local role across map loads: ComendBuffer applies each one to the current
    /// controller. ClearnAllDic empties this map, while ClearnGuoTu leaves it.
    /// </summary>
    public static Dictionary<int, SkillBuffer> bufferDicRole = new Dictionary<int, SkillBuffer>();

    //激活码校验
    public static string key = "YOUR_ACTIVATION_KEY";
    public static bool keyTrue = false;

    public static bool LoginEd = false;
    public static bool LoginEdZuiDui = false;
    public static bool LoginEdGuild = false;

    public static long isfuhuoleng = 0;//复活选择下的按钮的时间

    public static long isfuhuoleng2 = 0;//战士复活后的时间

    public static bool isfuhuojiezhi = false;//是否使用复活技能

    public static int NumRole = 0;//角色的数量
    
    //加载地图的时候添加功能buffer
    public static void ComendBuffer() {
        // Re-attaches each stored buff to the current local controller. Each SkillBuffer gets Role
        // set to _cqplayerCon before AddBuffer runs, and is then entered into the controller's
        // bufferDic under the same key. _cqplayerCon must be non-null whenever the map holds
        // buffs; with an empty map nothing is touched.
        if (bufferDicRole.Count > 0) {
            foreach (KeyValuePair<int, SkillBuffer> keyname in bufferDicRole) {
                SkillBuffer sk = keyname.Value;
                sk.Role = _cqplayerCon;
                Log.error(sk.SkillId);
                sk.AddBuffer();
                _cqplayerCon.bufferDic.Add(keyname.Key, keyname.Value);
            }
        }
    }

    public static void ComendStopYinShen() {
        if (_cqplayer)
        {
            Log.error(_cqplayerCon.MonsterAtcSelfDic.Count);
        }
    }

    public static void ComendStopMaBi(int id) {
        // Unity's implicit bool is false for a missing or destroyed controller, which guards the
        // dictionary access. removeBehitMonSter is called while the id is still in
        // MonsterAtcSelfDic, and only then is the entry removed.
        if (_cqplayerCon && _cqplayerCon.MonsterAtcSelfDic.Count > 0 && _cqplayerCon.MonsterAtcSelfDic.ContainsKey(id)) {
            _cqplayerCon.removeBehitMonSter(id);
            _cqplayerCon.MonsterAtcSelfDic.Remove(id);
        }
    }

    //清理掉全局的人物地图数据
    public static void ClearnGuoTu() {
        // Empties the per-map entity maps and the derived team, guild and pet views, ends any
        // trade or stall state, and stops the coroutines on BriraTroHelper.instance, which must
        // exist. Unlike ClearnAllDic, it keeps account data such as items, mail, currency, skills,
        // the team and guild records, and bufferDicRole.
        playerDic.Clear();
        monsterDic.Clear();
        isInPlayerMap = false;
        npcDic.Clear();
        petDic.Clear();
        petDicFrom.Clear();
        bossDic.Clear();
        allItemDropDic.Clear();
       
        myDealStateType = dealStateType.dealNo;
        dragItem = false;
        myStallStateType = stallStateType.stallState_Not;
        stallMessageDataList.Clear();
        sign = 0;
        BriraTroHelper.instance.StopAllCoroutines();
        miniiconDic.Clear();
        // The cached team, guild and pet views hold GameObjects taken from playerDic and petDic,
        // which were emptied above, so they are dropped too; their getters refill them on the next
        // read.
        duiwuRoleDic.Clear();
        hanghuiRoleDic.Clear();
        petDuiWuDic.Clear();
        petGuildDic.Clear();
        myCityInfoData = null;
    }

    //清理掉全局对白对象
    public static void ClearnAllDic()
    {
        // Full reset: everything ClearnGuoTu clears plus account data, team and guild records,
        // chat, mail, warehouse, skill and medicine maps, the buff list and the login flags. It
        // also removes the BriraTroHelper.index timer from InvokeManager. Friend, booth and
        // ranking data are not touched here.
        playerDic.Clear();
        monsterDic.Clear();
        isInPlayerMap = false;
        BriraTroHelper.instance.StopAllCoroutines();
        npcDic.Clear();
        petDic.Clear();
        petDicFrom.Clear();
        bossDic.Clear();
        propDatas.Clear();
        mailDatas.Clear();
        cqCurrencyData.Clear();
        cqEquipsList.Clear();
        myDuiWu = null;
        magicplaceDic.Clear();
        myCQGuildData = null;
        getGuildList.Clear();
        getGuildApplyList.Clear();
        privateDataList.Clear();
        privateDialogueList.Clear();
        needPlayerData.Clear();
        chatDialogueList.Clear();
        noticeChatList.Clear();
        allWareItems.Clear();
        autoYaoList.Clear();
        autoYaoStr = "";
        duiwuRoleDic.Clear();
        hanghuiRoleDic.Clear();
        petDuiWuDic.Clear();
        petGuildDic.Clear();
        shaneRoleDic.Clear();
        equipstr = "";
        equipst.Clear();
        allItemDropDic.Clear();
        beingDealId = 0;
        magicplaceDic.Clear();
        magicplaceNengList.Clear();
        magicConDic.Clear();
        mediConDic.Clear();
        mediAllDic.Clear();
        // Goes through the MediNengList getter, which rebuilds from mediAllDic; because mediAllDic
        // was emptied on the line before, the rebuilt list is already empty.
        MediNengList.Clear();
        myDealStateType = dealStateType.dealNo;
        dragItem = false;
        myStallStateType = stallStateType.stallState_Not;
        stallMessageDataList.Clear();
        governmentDataList.Clear();
        noticeChatList.Clear();
        mailDatasScrllList.Clear();
        mySignInData = null;
        myCityInfoData = null;
        miniiconDic.Clear();
        sign = 0;
        InvokeManager.removeTimeCount(BriraTroHelper.index);
        LoginEd = false;
        LoginEdZuiDui = false;
        LoginEdGuild = false;
        bufferDicRole.Clear();
        
    }

    //通过id获取role对象
    public static CQ_Base_Role getRole(int id)
    {
        // Resolves an id in fixed order: the local hero, then other players, monsters, pets and
        // bosses. The first map holding the id wins, so an id present in both monsterDic and
        // bossDic returns the monsterDic entry. _cqRoleBase.id is read without a null check, so
        // _cqRoleBase must be set. An unknown id logs an error and returns null.
        if (_cqRoleBase.id.Equals(id))
        {
            return _cqplayerCon;
        }

        if (playerDic.ContainsKey(id))
        {
            return playerDic[id];
        }

        if (monsterDic.ContainsKey(id))
        {
            return monsterDic[id];
        }

        if (petDic.ContainsKey(id))
        {
            return petDic[id];
        }

        if (bossDic.ContainsKey(id))
        {
            return bossDic[id];
        }

        Log.error("没有找到"+id);

        return null;
    }
    
    //判断是否是自己 上线如果上位相同不显示自己 只在NetCon_InitRecord 使用
    //还有其他函数调用出使用
    public static bool getJudgeRoleId(int id)
    {
        // Returns false before _cqRoleBase is assigned instead of throwing as getRole would; true
        // only when the local role's id equals id.
        if (_cqRoleBase != null && _cqRoleBase.id.Equals(id))
        {
            return true;
        }

        return false;
    }

    public static void ComOtherPet(JsonData trueData)
    {
        // Creates or replaces another player's pet from a JSON record; records whose owner roleId
        // is not in playerDic are ignored. The model comes from the cq_info_monsteratt row for
        // infoId, the position from xYZ and the rotation from rXYZ, both '|'-separated. Afterwards
        // petDic maps the pet id to its PetOther and petDicFrom maps the owner to this pet id.
        int roleId = UtilJson.getInt(trueData, "roleId");
        if (!playerDic.ContainsKey(roleId))
        {
            return;
        }

        int id = UtilJson.getInt(trueData, "id");
        int infoId = UtilJson.getInt(trueData, "infoId");
        int type = UtilJson.getInt(trueData, "type");
        JsonData attData = UtilJson.getData(trueData, "itAtt");
        JsonData point = UtilJson.getData(trueData, "point");
        string attFinal = UtilJson.getStr(attData, "attFinal");
        string rXYZ = UtilJson.getStr(point, "rXYZ");
        string xYZ = UtilJson.getStr(point, "xYZ");
        string name = UtilJson.getStr(trueData, "name");
        bool isLive = UtilJson.getBool(trueData, "live");

        GameObject go = null;

        cq_info_monsteratt monsterData = GameData.getInstance.getTableByID<cq_info_monsteratt>(
            TABLE_NAME.cq_info_monsteratt, infoId);

        // A known pet id is respawned: the old object goes back to the pool, and the id is removed
        // from petDic and from both cached pet views, so the team and guild getters add the new
        // GameObject on their next read instead of keeping the old one.
        if (petDic.ContainsKey(id))
        {
            Singleton<ObjectPool>.Instance.DestoryObject(petDic[id].gameObject);
            go = Singleton<ObjectPool>.Instance.SwpanObject(monsterData.MonsterModle,
                UtilTools.splitVector3Ver(xYZ, '|', StringSplitOptions.RemoveEmptyEntries), Quaternion.identity, 1);
            petDic.Remove(id);
            petDuiWuDic.Remove(id);
            petGuildDic.Remove(id);
        }
        else
        {
            go = Singleton<ObjectPool>.Instance.SwpanObject(monsterData.MonsterModle,
                UtilTools.splitVector3Ver(xYZ, '|', StringSplitOptions.RemoveEmptyEntries), Quaternion.identity, 1);
        }

        Log.error(go.transform.position);
        go.transform.rotation = Quaternion.Euler(UtilTools.splitVector4Ver(rXYZ, '|', StringSplitOptions.RemoveEmptyEntries));

        PetOther pet = go.GetComponent<PetOther>();
        // A spawned object may or may not already carry PetOther, so the component is added only
        // when missing.
        if (!pet)
        {
            pet = go.AddComponent<PetOther>();
        }

        if (!petDic.ContainsKey(id))
        {
            petDic.Add(id, pet);
        }
        else
        {
            Log.error("漏掉");
        }

        pet._cqPropertyBase = new CQPropertyBase(attFinal, id, type);

        pet.zhurenObj = playerDic[roleId].gameObject;

        pet.Init(roleId, name,id,isLive,monsterData);

        // Each owner keeps a single pet id, and a later pet overwrites it while the earlier pet
        // stays in petDic. Example: owner 5 with pet 100, then a record for pet 101 sets
        // petDicFrom[5] to 101, and petDic holds both 100 and 101.
        if (petDicFrom.ContainsKey(roleId))
        {
            petDicFrom[roleId] = id;
        }
        else
        {
            petDicFrom.Add(roleId, id);
        }
    }

    //获取队伍玩家的队伍和行会的位置
    public static int getSelfDuWuRolePos()
    {
        // Returns the Pos of the local hero's entry in myDuiWu, or 0 when there is no team or the
        // hero is not listed.
        if (myDuiWu != null)
        {
            for (int i = 0; i < myDuiWu.duiwuListRole.Count; i++)
            {
                if (getJudgeRoleId(myDuiWu.duiwuListRole[i].RoleId))
                {
                    return myDuiWu.duiwuListRole[i].Pos;
                }
            }
        }

        return 0;
    }

    //公会
    static string temp = "非成员";
    /// <summary>
    /// The result lives in the static temp and carries over between calls, so with no guild data
    /// the previous value is returned (initially 非成员). While scanning, each non-matching entry sets
    /// 成员, and a match sets that member's Pos and stops. A list without the hero therefore yields
    /// 成员, and an empty list leaves temp as it was.
    /// </summary>
    public static string getSelfGuildRolePos()
    {
        if (myCQGuildData != null)
        {
            for (int i = 0; i < myCQGuildData.cqguildRoleList.Count; i++)
            {
                if (getJudgeRoleId(myCQGuildData.cqguildRoleList[i].RoleId))
                {
                    temp = myCQGuildData.cqguildRoleList[i].Pos;
                    break;
                }
                else
                {
                    temp = "成员";
                }
            }
        }

        Log.error(""+temp+myCQGuildData != null);
        return temp;
    }

    //获取道具物品的id类型
    public static int GetActivity_pricValue(cq_info_activity_price it)
    {
        // Classifies a price row by its first non-empty reward field, checked in order: Coins (1),
        // Items (2), Equips (3), JobsEquips (4). A null row or an all-empty row gives 0. Example:
        // Coins empty and both Items and Equips set returns 2. A null field counts as set because
        // it is compared with "".
        if (it != null)
        {
            if (it.Coins != "")
            {
                return 1;
            }

            if (it.Items != "")
            {
                return 2;
            }

            if (it.Equips != "")
            {
                return 3;
            }

            if (it.JobsEquips != "")
            {
                return 4;
            }
        }

        return 0;
    }

    //获取默认装备
    public static cq_info_stditems GetCq_info_stditems(int priceid)
    {
        // Looks up the price row, takes the field matching its kind, and parses the text before
        // the first '#' as a cq_info_stditems id. Only kinds 2 to 4 are accepted; coin rows (1)
        // and kind 0 log an error and return null, so coin rows go through GetCq_info_goods_coin.
        cq_info_activity_price it =
            GameData.getInstance.getTableByID<cq_info_activity_price>(TABLE_NAME.cq_info_activity_price, priceid);
        string Stditemstr = "";
        int num = GetActivity_pricValue(it);

        if (num == 0)
        {
            Log.error("策划数值！！！");
            return null;
        }

        if (num == 2)
        {
            Stditemstr = it.Items;
        }
        else if (num == 3)
        {
            Stditemstr = it.Equips;
        }
        else if (num == 4)
        {
            Stditemstr = it.JobsEquips;
        }
        else
        {
            Log.error("策划数值！！！");
            return null;
        }

        int id;
        // For per-job rewards, empty segments are dropped and the rest are indexed by the local
        // role's job minus one, so job must be at least 1 and no larger than the segment count.
        // Example: JobsEquips 11#1|12#1|13#1 with job 2 picks 12#1, giving id 12.
        if (num == 4)
        {
            int str = _cqRoleBase.job;
            string[] ss = UtilTools.splitStrs(it.JobsEquips, '|', StringSplitOptions.RemoveEmptyEntries);
            Stditemstr = ss[str - 1];
        }

        // int.Parse throws when the first '#' field is not an integer.
        id = int.Parse(UtilTools.splitStrs(Stditemstr, '#', StringSplitOptions.RemoveEmptyEntries)[0]);

        return GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, id);
    }

    /// <summary>
    /// Passes the row's Id back through GetCq_info_stditems, which fetches the row from the table
    /// again.
    /// </summary>
    public static cq_info_stditems GetStditems(cq_info_activity_price it)
    {
        return GetCq_info_stditems(it.Id);
    }

    /// <summary>
    /// Unlike the overload above, this one returns the Name of a cq_info_goods_coin row.
    /// </summary>
    public static string GetStditems(int id)
    {
        cq_info_goods_coin goods_coin =
            GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, id);

        return goods_coin.Name;
    }


    //获取默认货币
    public static cq_info_goods_coin GetCq_info_goods_coin(int priceid)
    {
        // Counterpart of GetCq_info_stditems for coin rewards: a row is accepted only when Coins
        // is its first non-empty field, and the text before its first '#' is the
        // cq_info_goods_coin id. A row with both Coins and Items set still counts as coins,
        // because Coins is checked first.
        cq_info_activity_price it =
            GameData.getInstance.getTableByID<cq_info_activity_price>(TABLE_NAME.cq_info_activity_price, priceid);
        string Stditemstr = "";
        int num = GetActivity_pricValue(it);


        if (num == 0)
        {
            Log.error("策划数值！！！");
            return null;
        }

        if (num == 1)
        {
            Stditemstr = it.Coins;
        }
        else
        {
            Log.error("策划数值！！！");
            return null;
        }

        int id = int.Parse(UtilTools.splitStrs(Stditemstr, '#', StringSplitOptions.RemoveEmptyEntries)[0]);

        return GameData.getInstance.getTableByID<cq_info_goods_coin>(TABLE_NAME.cq_info_goods_coin, id);
    }
}
