/*
 * Holds game-wide state in static fields and properties that any code can read or replace: session
 * and login values, fight timing and flags, guide progress, and the current player's data. Several
 * members build their object on first read (Roler, Items, TeamData, Game_Data_03 and getPlayer),
 * so callers get an empty instance rather than null, while the plain pass-through properties stay
 * null until assigned. Helper methods read device facts through Unity and .NET, query one discount
 * activity record, count days since role creation, find a card for the upgrade guide, scale
 * particle effects and sort lists in place.
 */
using UnityEngine;
using System;
using QUAVIRA;
using ICSharpCode.SharpZipLib.GZip;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using LitJson;

public class GameVariable
{
    public static bool isGray = false;
    public static decimal isOpenAdvertising = new decimal(3);
    public static bool isUpdate = false;
    public static int activity_levelId = 0;
    public static string endActivityStr = "";
    public static string activityStr = "";
    public static string levelListStr = "";
    public static long dateTime = 0;
    public static string addCardList;
    public static int addGolds = 0;
    public static int addRoleExp = 0;
    public static int addRoleLevel = 0;
    public static string firstItem;
    public static int roleLevel_Story = 0;
    public static int StarNum = 0;
    public static int isVictory = 0;
    public static int UseId;
    public static string TipLog = "数据存在错误";
    public static GameObject mainUI;
    public static int custom_current;
    public static int custom_total;
    public static int challenge_wins;
    public static int challenge_failure;
    public static bool isAOrB = false;
    public static bool isLogion = true;
    public static bool isLoadSQL = false;
    public static string token = "";
    public static string identifier = "";
    public static int platformType = 1;
    public static string dbmad5 = "B53C5B9C17F8212B303762C49F4DCC53";
    public static string userName = "111111";
    public static string password = "YOUR_PASSWORD";
    public static WWPlayer player;
	public static GameObject sceneFather;
    public static GameObject tips;
    public static GameObject uiBase;
    public static WWServers Has_the_login_server = null;
    public static int Has_the_login_server_Id = -1;
    public static FightData fightData = new FightData();
    //战斗具体时间控制用的
    public static float showTipTime = 2f;   //单个血流的动画
    public static float showTipTimeAginDelay = 0.3f;
    public static float showTipDelayTime = 0.2f;   //宝物的时间
    public static float showTipReplay = 1f; //奥义卡牌的翻拍时间
    public static float showTipTimeAgin = 0.4f;   //每个动作之间的延时
    /// <summary>
    /// Backing field for the Roler property; Items also creates it when still null, so whichever is
    /// read first, both then share the same instance.
    /// </summary>
    private static Roler roler = null;
    private static bool endIsA = false;
    private static bool endIsB = false;
    private static bool endHurtA = false;
    private static bool endHurtB = false;
    private static int theArenaCount = 1;
    private static bool isFight = false;
    public static bool isGOGOGO = true;
    public static int maxRuneLevel = 5;
    public static float moveMulit = 100f;
    public static bool IsSaveRune = false;
    public static string Vedio_AppKey = "YOUR_APP_KEY";
    public static string Vedio_AppSecret = "YOUR_APP_SECRET";
    public static int Limited_memory = 500;
    public static bool IsVeideo = true;
    public static float customtime = 0.25f;
    public static int ColdId = 1;
    public static int customin = 2;
    /// <summary>
    /// 战斗指令当前坐标
    /// </summary>
    public static int commandIndex = 0;

    public static string playerToken = string.Empty;
    //获得服务器时间
    public static TimeCount serverCurrentDate = new TimeCount(0f, TIMECOUNT_TYPE.TC_T_REAL);
    public static TimeCount serverCurrentDateHaoMiao = new TimeCount(0f, TIMECOUNT_TYPE.TC_T_REAL);
    public static long serverCurrentDateTimeLong;

    public static long getServerCurrentDate()
    {
        return serverCurrentDate.getGoTimeLong();
    }


    public static long getServerCurrentDateHaoMiao()
    {
        return serverCurrentDateHaoMiao.getGoTimeLong2();
    }






    public static int isActDisid(int itemid)
    {
        // Only the activity record with id 10007001 is read; its ItemId list is scanned in order
        // and the position of the first matching item is returned, or -1 when the record or the
        // item is absent.
        info_activity_discounted mActivityDiscounted = GameData.getInstance.getTableByID<info_activity_discounted>(TABLE_NAME.info_activity_discounted, 10007001);
        if (mActivityDiscounted != null)
        {
            for (int i = 0; i < mActivityDiscounted.ItemId.getCount(); i++)
            {
                if ((int)mActivityDiscounted.ItemId.getValues(i) == itemid)
                {
                    return i;
                }
            }
        }

        return -1;
    }

    public static int isActDisCountNum(int index)
    {
        // Reads DiscountNum at the given position of the same record, so an index from isActDisid
        // selects the entry at that item's position; -1 comes back only when the record is
        // missing.
        info_activity_discounted mActivityDiscounted = GameData.getInstance.getTableByID<info_activity_discounted>(TABLE_NAME.info_activity_discounted, 10007001);
        if (mActivityDiscounted != null)
        {
            return (int)mActivityDiscounted.DiscountNum.getValues(index);

        }

        return -1;
    }

    public static int isActDisRepeat(int index)
    {
        // Same lookup as isActDisCountNum, reading the Repeat list instead.
        info_activity_discounted mActivityDiscounted = GameData.getInstance.getTableByID<info_activity_discounted>(TABLE_NAME.info_activity_discounted, 10007001);
        if (mActivityDiscounted != null)
        {
            return (int)mActivityDiscounted.Repeat.getValues(index);

        }

        return -1;
    }

    /// <summary>
    /// 计算玩家创建天数
    /// </summary>
    /// <returns></returns>
    public static int GetDayRoleCreate()
    {
        // Create_time is divided by 1000 before subtracting, and the gap is cut into 86400-unit
        // days by integer division: with a server time of 1000000 and Create_time 827200000,
        // (1000000 - 827200) / 86400 = 2.
        return (int)((GameVariable.getServerCurrentDate() - Roler.Create_time / 1000) / 86400);
    }

    /// <summary>
    /// 获取安卓设备的总内存，读取失败时返回系统内存大小
    /// </summary>
    /// <returns></returns>
    public static int GetTotalMemory()
    {
        try
        {
            // AndroidJavaObject reaches the Java runtime only on Android, and only the first line
            // of /proc/meminfo is read; elsewhere the exception sends control to the fallback.
            AndroidJavaObject fileObject = new AndroidJavaObject("java.io.FileReader", "/proc/meminfo");
            var reader = new AndroidJavaObject("java.io.BufferedReader", fileObject, 1024 * 2);
            var memoryInfo = reader.Call<string>("readLine");
            reader.Call("close");

            // From a line such as "MemTotal: 3825000 kB" the text from the label on is taken, the
            // first digit run 3825000 is extracted, and /1000 gives 3825; if the label is missing,
            // IndexOf returns -1, Substring throws, and the catch returns
            // SystemInfo.systemMemorySize.
            memoryInfo = memoryInfo.Substring(memoryInfo.IndexOf("MemTotal:"));
            memoryInfo = System.Text.RegularExpressions.Regex.Match(memoryInfo, @"(\d+)").Groups[1].Value;

            return int.Parse(memoryInfo) / 1000;
        }
        catch (System.Exception e)
        {
            Log.log(e);
            return SystemInfo.systemMemorySize;
        }
    }
    /// <summary>
    /// 获取设备ID
    /// </summary>
    /// <returns></returns>
    public static string GetDeviceID()
    {
        return DeviceID.Get();
    }
    /// <summary>
    /// 获取设备系统
    /// </summary>
    /// <returns></returns>
    public static string deviceOS()
    {
        return SystemInfo.operatingSystem;
    }
    /// <summary>
    /// 获取设备名称
    /// </summary>
    /// <returns></returns>
    public static string deviceModel()
    {
        return SystemInfo.deviceName;
    }
    /// <summary>
    /// 获取设备尺寸
    /// </summary>
    /// <returns></returns>
    public static string deviceSceen()
    {
        string deviceSceen = "";

        try
        {
            // Produces text like "1080X1920", width first.
            deviceSceen = Screen.width + "X" + Screen.height;
        }
        catch (System.Exception)
        {
            deviceSceen = "?";
            throw;
        }

        return deviceSceen;
    }
    /// <summary>
    /// 获取设备语言
    /// </summary>
    /// <returns></returns>
    public static string deviceLanguage()
    {
        return Application.systemLanguage.ToString();
    }
    /// <summary>
    /// 获取IP地址
    /// </summary>
    /// <returns></returns>
   public static string GetIPAddress()
    {
        string IP = "";

        try
        {
            // Every IPv4-capable interface is visited and IP is overwritten by each IPv4 unicast
            // address found, so the last one enumerated is returned; with none found the result is
            // "".
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                //只取支持IPv4的接口
                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    //IP协议接口属性
                    var properties = adapter.GetIPProperties();
                    //接口单播地址列表
                    UnicastIPAddressInformationCollection UnicastIPAddressInformationCollection = properties.UnicastAddresses;
                    if (UnicastIPAddressInformationCollection.Count > 0)
                    {
                        foreach (UnicastIPAddressInformation item in UnicastIPAddressInformationCollection)
                        {
                            //IPv4寻址方案
                            if (item.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                IP = item.Address.ToString();
                            }
                        }
                    }
                }
            }
        }
        catch (System.Exception)
        {
            IP = "?";
            throw;
        }

        return IP;
    }

    #region 布阵...
    /// <summary>
    /// 布阵列数
    /// </summary>
    private static int theCurrentColumn = Roler.UseTeamId;
    /// 布阵列数
    public static int TheCurrentColumn
    {
        get { return theCurrentColumn; }
        set { theCurrentColumn = value; }
    }
    /// <summary>
    /// 当前选中id
    /// </summary>
    private static int myTheQueueID = 0;
    /// 当前选中id
    public static int MyTheQueueID
    {
        get { return myTheQueueID; }
        set { myTheQueueID = value; }
    }
    /// <summary>
    /// 当前布阵上阵的卡牌数量
    /// </summary>
    private static int theQueueCardIDNum = 0;
    /// 当前布阵上阵的卡牌数量
    public static int TheQueueCardIDNum
    {
        get { return theQueueCardIDNum; }
        set { theQueueCardIDNum = value; }
    }
    #endregion


    #region 卡包换一换

    private static GameObject changeInfoControlGob;

    public static GameObject ChangeInfoControlGob { get { return changeInfoControlGob; } set { changeInfoControlGob = value; } }


    private static bool isChangeTeam = false;
    public static bool IsChangeTeam { get { return isChangeTeam; } set { isChangeTeam = value; } }


    #endregion


    public static WWPlayer getPlayer()
    {
        // Creates an empty player on the first call and returns that same instance afterwards;
        // assigning null to player makes the next call create a new one.
        if (player == null)
        {
            player = new WWPlayer();
        }
        return player;
    }

    public static Roler Roler
    {
        get
        {
            // A missing role is replaced by a new one with an empty RolerEx so callers can reach
            // Ex without a null check; setting the property to null makes the next read do this
            // again.
            if (roler == null)
            {
                roler = new Roler();
                roler.Ex = new Roler.RolerEx();
            }
            return roler;
        }
        set
        {
            roler = value;
        }
    }

    public static Dictionary<int, Item> Items
    {
        get
        {
            // Repeats the Roler getter's creation so Items never starts from a null role; the
            // dictionary returned is the live one inside roler.Ex, so edits through it change the
            // role's data.
            if (roler == null)
            {
                roler = new Roler();
                roler.Ex = new Roler.RolerEx();
            }
            return roler.Ex.Items;
        }
    }

    private static Team teamData;
    /// <summary>
    /// 当前队列的信息
    /// </summary>
    public static Team TeamData
    {
        get
        {
            // Created with an empty ListInfo list on first read; with no setter this instance
            // stays in place and callers change only its contents.
            if (teamData == null)
            {
                teamData = new Team();
                teamData.ListInfo = new List<Roler>();
            }
            return teamData;
        }
    }

    public static bool IsFight
    {
        get { return isFight; }
        set { isFight = value; }
    }

    private static init_3_game_landing_Data game_Data_03;
    public static init_3_game_landing_Data Game_Data_03
    {
        get
        {
            if (game_Data_03 == null)
            {
                // Same first-read creation as TeamData, but the setter can swap or clear it.
                game_Data_03 = new init_3_game_landing_Data();
            }
            return game_Data_03;
        }
        set { game_Data_03 = value; }
    }

    private static RolerShop rolerShop;
    public static RolerShop RolerShop
    {
        get { return rolerShop; }
        set { rolerShop = value; }
    }

    private static RolerCup rolerCup;
    public static RolerCup RolerCup
    {
        get { return rolerCup; }
        set { rolerCup = value; }
    }
    private static cupCustomRole cupCustomRoles;
    public static cupCustomRole cupCustomRole {
        get { return cupCustomRoles; }
        set { cupCustomRoles = value; }
    }


    private static RolerBox rolerBox;
    public static RolerBox RolerBox
    {
        get { return rolerBox; }
        set { rolerBox = value; }
    }

    private static RolerBoxDaily rolerBoxDaily;
    public static RolerBoxDaily RolerBoxDaily
    {
        get { return rolerBoxDaily; }
        set { rolerBoxDaily = value; }
    }

    private static RoleActivityDaily roleActivityDaily;
    public static RoleActivityDaily RoleActivityDaily
    {
        get { return roleActivityDaily; }
        set { roleActivityDaily = value; }
    }

    private static roleOtherBase myRoleBase;
    public static roleOtherBase MyRoleBase
    {
        get { return myRoleBase; }
        set { myRoleBase = value; }
    }
    /// <summary>
    /// 对手数据用的
    /// </summary>
    private static roleOtherBase otherRoleBase;
    public static roleOtherBase OtherRoleBase
    {
        get { return otherRoleBase; }
        set { otherRoleBase = value; }
    }
    /// <summary>
    /// 公会申请用的
    /// </summary>
    private static List<GuildApply> applyGuildList;
    public static List<GuildApply> ApplyGuildList
    {
        get { return applyGuildList; }
        set { applyGuildList = value; }
    }
    private static RoleResult roleResult =null;
    public static RoleResult RoleResult
    {
        get { return roleResult; }
        set { roleResult = value; }
    }
    public static bool EndIsA
    {
        set { endIsA = value; }
        get { return endIsA; }
    }
    public static bool EndIsB
    {
        set { endIsB = value; }
        get { return endIsB; }
    }
    public static bool EndHurtA
    {
        set { endHurtA = value; }
        get { return endHurtA; }
    }
    public static bool EndHurtB
    {
        set { endHurtB = value; }
        get { return endHurtB; }
    }
    public static int TheArenaCount
    {
        set { theArenaCount = value; }
        get { return theArenaCount; }
    }

    private static bool updateGetRoleBox = false;
    public static bool UpdateGetRoleBox
    {
        set { updateGetRoleBox = value; }
        get { return updateGetRoleBox; }
    }
    private static int cardIsHaveCount = 2; //写了2 就代表 我曾经拥有过，
    public static int CardIsHaveCount
    {
        set { cardIsHaveCount = value; }
        get { return cardIsHaveCount; }
    }

   

    #region  新手引导完成的阶段
    public static List<string> guideEndStr = new List<string>();
    public static int noviceXinShou = 1;
    public static int noviceXinShou_1 = 1;
    public static int noviceXinShou_2 = 1;
    public static int noviceXinShou_3 = 1;
    public static int noviceXinShou_4 = 1;
    public static int noviceXinShou_5 = 1;
    public static int noviceXinShou_6 = 1;
    public static int noviceXinShou_7;
    public static int noviceXinShou_10;
    public static int noviceXinShou_11;
    public static int noviceXinShou_12;
    public static int noviceXinShou_14;
    public static int noviceXinShou_15;
    public static int noviceCardId = 1;
    /// <summary>
    /// 抽到 然后点收下 完成新手引导
    /// </summary>
    public static bool xinshouZhanDou_1 = false;
    //抽到我合体点收下 开始战斗
    public static bool xinshouZhanDou_2 = false;
    /// <summary>
    /// 指引卡牌升级
    /// </summary>
    public static bool kapaiShengji = false;

    /// <summary>
    /// 指引卡牌替换
    /// </summary>
    public static bool kapiaTiHuan = false;
    #endregion

    #region 角色的队伍等级经验
    /// <summary>
    /// Exp and Level are copied once at static initialization, so these are snapshots that later
    /// changes to the role's data do not update.
    /// </summary>
    private static int temporaryExp = Roler.Data.Exp;
    public static int TemporaryExp
    {
        set { temporaryExp = value; }
        get { return temporaryExp; }
    }
    private static int roleLevelCount = Roler.Data.Level;
    public static int RoleLevelCount
    {
        set { roleLevelCount = value; }
        get { return roleLevelCount; }
    }
    #endregion

    #region 人物战斗显示

    public static JsonData chonglianJson;
    public static bool isChongLian;

    /// <summary>
    /// 战斗入加载 传
    /// </summary>
    public static bool isJiaZaiFightModel = false;
    public static bool isComepleteJiaZaiFight = false;
    public static float shakeCameraTime = 0.5f;
    /// <summary>
    /// 宝物的控制
    /// </summary>
    public static long beginTime = 0;
    public static long beginFight = 0;
    /// <summary>
    /// 队伍翻牌
    /// </summary>
    public static int aWarFlag = 0;
    public static int bWarFlag = 0;
    /// <summary>
    /// 震动
    /// </summary>
    public static bool shakeCamera = false;
    public static bool jieshuYichang;
    #endregion


    #region  主将卡牌升级的指引，注意主将卡本来就存在的情况指引，不显示菱形
    //是否 指引商店 卡牌重生s
    public static bool ZhiYinShop = false;
    //是否指引神符
    public static bool ZhiYinRune = false;
    //是否 可以升主将 经验
    public static bool shengjiexc = false;
    #endregion

    #region 剧情动画
    /// <summary>
    /// 是否关闭剧情动画
    /// </summary>
    public static bool guanBiGushi = false;

    //动画id
    public static int storyCurrentId = 0;
    public static bool storyFight = false;
    public static long storyDojishi = 0;

    #endregion






    #region 指引专属

    private static GameObject infoControlGob;
    private static GameObject infoControlGob_2;

    public static Card noviceCardUpdate;
    public static Card noviceCardUpdate_2;
    public static Card noviceCardNew;

    #endregion

    public static bool getIsUpdate()
    {
        Log.log(num);
        // AttackTemList is filled from Roler.AttackTeam0 only while it is empty, so once filled it
        // keeps those ids for all later calls unless something empties it.
        if (AttackTemList.Count <= 0)
        {
            for (int i = 0; i < Roler.AttackTeam0.Length; i++)
            {
                AttackTemList.Add(Roler.AttackTeam0[i]);
            }
        }
        // Stops at the first card flagged IsUpdate in the dictionary's enumeration order: a card
        // whose InfoID is in the attack list goes to noviceCardUpdate, any other to
        // noviceCardUpdate_2, and the other field keeps its value; false means no card is flagged
        // and neither field changes.
        foreach (var item in Roler.Cards.Values)
        {
            if (item.IsUpdate)
            {
                if (AttackTemList.Contains(item.Data.InfoData.InfoID))
                {
                    noviceCardUpdate = item;
                }
                else
                {
                    noviceCardUpdate_2 = item;
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 缩放粒子系统
    /// </summary>
    /// <param name="gameObj"></param>
    /// <param name="scale">缩放倍数</param>
    public static void ScaleParticleSystem(GameObject gameObj, float scale)
    {
        bool isParticle = false;
        // The true argument includes particle systems on inactive children.
        ParticleSystem[] ParticleSystems = gameObj.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0, length = ParticleSystems.Length; i < length; i++)
        {
            if (ParticleSystems[i] != null)
                isParticle = true;
        }

        // Only the root transform is scaled, to (scale, scale, 1), replacing its previous scale;
        // with no particle system found the object is left unchanged.
        if (isParticle)
        {
            gameObj.transform.localScale = new Vector3(scale, scale, 1);

        }
    }
    /// <summary>
    /// 排序通用算法
    /// </summary>
    /// <typeparam name="T">比较对象类型</typeparam>
    /// <param name="sortArray">集合</param>
    /// <param name="CompareMethod">比较方法</param>
    public static void CommonSort<T>(List<T> sortArray, Func<T, T, bool> CompareMethod)
    {
        // Bubble sort in place: CompareMethod(a, b) returning true moves a behind b, so (a, b) =>
        // a > b sorts ascending; [3, 1, 2] becomes [1, 3, 2] then [1, 2, 3] in the first pass, and
        // a pass with no swaps ends the loop. CompareMethod must return false for equal items,
        // otherwise equal neighbours swap on every pass and the loop never ends; empty and
        // one-item lists end after one pass.
        bool change = true;//表示是否需要换位置
        do
        {
            change = false;
            for (int j = 0; j < sortArray.Count - 1; j++)
            {

                if (CompareMethod(sortArray[j], sortArray[j + 1]))
                {
                    //交换元素
                    T temp = sortArray[j];
                    sortArray[j] = sortArray[j + 1];
                    sortArray[j + 1] = temp;
                    change = true;
                }
            }
        } while (change);
    }

    /// <summary>
    /// Shared cache of attack team ids that getIsUpdate fills once and checks card InfoIDs against.
    /// </summary>
    public static List<int> AttackTemList = new List<int>();



    /// <summary>
    /// 刷新写的计数 方便调试
    /// </summary>
    private static int num = 0;
}
