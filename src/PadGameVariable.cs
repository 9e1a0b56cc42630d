/*
 * Holds the game's shared mutable state as static fields, with no methods. The fields cover battle
 * board results, player resources, level progress, gift and strength strings, and hero, draw and
 * store data. padGameSet reads and writes many of them directly: match results, per-type energy,
 * health, the current checkpoint, the login-day count and the hero dictionary. The values live for
 * the whole process, so anything a battle leaves behind stays until code clears or overwrites it.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;


public class PadGameVariable 
{
    public static bool isUplevel = true;

    public static long xiaxianTime = 0;
    /// <summary>
    /// danqianday sets this to the calendar-day gap between two timestamps plus one, so a login on
    /// the same day gives 1.
    /// </summary>
    public static int logintday = 0;//登陆天数
    

    public static bool isfirst = false;


    public static bool isOPenSdk=false;

    public static bool isceshiCard=false;

    public static bool isOpenNovice=true;
    public static int userId;//用户ID

    public static bool gameOver = false;
    public static float maxHp;
    /// <summary>
    /// addHp raises health by the healing from the current matches and stops at maxHp, so both must
    /// be set before a battle heals.
    /// </summary>
    public static float health;
    public static float attackDataCount=0;

    public static float theLastHp;
    /// <summary>
    /// 编排的卡牌
    /// </summary>
    public static List<int> cardList = new List<int>() { 4, 5 };
    /// <summary>
    /// 按爆的卡牌
    /// </summary>
    public static int cardIndex =0;

    public static List<List<GameSweet>> asingleClearAllMatchedSweetData = new List<List<GameSweet>>();

    /// <summary>
    /// 所有宝石
    /// </summary>
    public static List<List<GameSweet>> allClearAllMatchedSweetData = new List<List<GameSweet>>();

    /// <summary>
    /// 消除的数据
    /// </summary>
    public static Dictionary<int, int> addClearSweetData = new Dictionary<int, int>();

    /// <summary>
    /// 是否在战斗
    /// </summary>
    public static bool isTheBattle = false;//战斗
    /// <summary>
    /// 是否拖动
    /// </summary>
    public static bool DragAndDrop = false;//拖拽

    /// <summary>
    /// 是否加载中
    /// </summary>
    public static bool addHero = false;//英雄加载

    public static bool isTheKill = false;

    /// <summary>
    /// Match results for the current step: padGameSet sums ComboNum per TypeId from this list for
    /// healing, damage scaling, skill readiness and hero checks. Its Count also feeds the
    /// multi-match multiplier in attackData.
    /// </summary>
    public static List<eliminateData> eliminateDataList=new List<eliminateData>();

    /// <summary>
    /// 检查消除的数量
    /// </summary>
    public static Dictionary<int, int> eliminateEnergyList = new Dictionary<int, int>();

    public static int roundCount = 0;//计算消除回合 4个3层珠子 回合 一次结束就清理
    public static int waveroundCount=0;

    /// <summary>
    /// roundCountStatistical chooses its analytics event range from this id, and rangeType compares
    /// it with 91005 and 91006.
    /// </summary>
    public static int checkpointId = 91001;
    public static int battleroundCont = 1;
    public static int checkpointIdIng = 91001;//当前关卡
    public static int theLabelNum = 0;//标签页


    public static bool isUpstrengView = false;//从升级页面回首页

    public static Dictionary<int, WW.checkpointData> checkpointIdList = new Dictionary<int, WW.checkpointData>();
    /// <summary>
    /// 所有关卡数据  id  关卡+难度
    /// </summary>

    public static Dictionary<int, int> checkpointEnterList = new Dictionary<int, int>();


    /// <summary>
    /// 金币
    /// </summary>
    public static int gold = 1000;


    /// <summary>
    /// 素材
    /// </summary>
    public static int shuliao = 100;

    public static int medalNum = 0;

    /// <summary>
    /// 待领取的勋章
    /// </summary>
    public static Dictionary<int, int> haveToreceiveMedal = new Dictionary<int, int>();

    public static string giftBagTime;

    public static int giftBagNum = 0;

    public static string giftBagNumString;

    public static string giftBagTime_2;

    public static int giftBagCount = 0;

    public static int strengNum = 0;
    public static string huifutimeNumStr;
    public static string strengNumStr = null;

    public static Dictionary<int, int> noviceData = new Dictionary<int, int>();
    /// <summary>
    /// 存储英雄数据
    /// </summary>
    public static Dictionary<int, heroData> heroDataList = new Dictionary<int, heroData>();


    /// <summary>
    /// 存储抽卡信息
    /// </summary>
    public static Dictionary<string, int> choukaInfoData = new Dictionary<string, int>();
    /// <summary>
    /// 存储商店信息
    /// </summary>
    public static Dictionary<string, int> storeInfoData = new Dictionary<string, int>();
}
