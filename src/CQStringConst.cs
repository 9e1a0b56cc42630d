/*
 * Shared string names for prefabs, resource folders, animation states and shader paths, plus two
 * plain data types for roles. CQPropertyBase turns an attribute string of '|'-separated 'id#value'
 * pairs into a map from CQPropertyEnum to float, whose HP and MP can be overwritten later;
 * CQGameVariable.ComOtherPet builds one for each pet it spawns. CQRoleBase holds one role's
 * identity, level, experience and related records, filled in part from JSON by InitCqRole.
 */
using System.Collections.Generic;
using WW;
using LitJson;
using UnityEngine;

/// <summary>
/// 存储全局字符串
/// </summary>
public class CQStringConst
{
    //玩家资源预设体  Player
    public static string Player = "Player";  //玩家
    public static string OtherPlayer = "Otherplayer";  //玩家
    /// <summary>
    /// These role prefab names share one value but are separate fields, so each must be changed on
    /// its own.
    /// </summary>
    public static string PlayerZSM = "PLZS";  //玩家
    public static string PlayerFSM = "PLZS";  //玩家
    public static string PlayerDSM = "PLZS";  //玩家
    public static string PlayerZSW = "PLZS";  //玩家
    public static string PlayerFSW = "PLZS";  //玩家
    public static string PlayerDSW= "PLZS";  //玩家
    public static string PlayerLog = "PLZSMianBan";  //血蓝板

    public static string ZS_OtherPlayer = "PLZS";  //玩家
    public static string DS_OtherPlayer = "PLZS";  //玩家
    public static string FS_OtherPlayer = "PLZS";  //玩家

    public static string UIStr = "UI"; //UI里面的内容

    public static string Map = "Map";//地图内容

    public static string Monster = "Monster";//怪物数据

    public static string Item = "Item";//物品，掉落物

    public static string GuoTu = "guotu";//过图文本

    public static string AddExp = "addexp";//获得经验文本

    public static string AddExp_3 = "addexp_3";//获得经验文本

    public static string texiao = "texiao";//特效文件夹

    //由于都公用1个动画文件，所以暂时先定义对应字符串
    public static string AnimIdle = "Idle";//待机

    public static string AnimAttack = "Attack";//战士攻击

    public static string AnimAttackJianGe = "AttackJianGe";//剑圣攻击
   
    public static string AnimWalk = "Walk"; //走路

    public static string AnimRun = "Run"; //跑路

    public static string AnimDead = "Dead"; //死亡

    public static string AnimAttackIdle = "AttackIdle"; //待机

    public static string AnimFaAttack = "FaAttack"; //法师攻击

    public static string AnimYeManAttack = "YeManAttack";//野蛮冲撞

    public static string Pet = "Pet"; //宠物

    public static string YinShenShader = "MyShader/AlphaShader-1";

    //战士和道士玩家自身的shader
    public static string OldPlayerShader = "MyShader/playerShader";
    /// <summary>
    /// Holds the same shader path as OldPlayerShader.
    /// </summary>
    public static string RedPlayerShader = "MyShader/playerShader";

    public static string OldMonsterShader = "Standard";

    public static string MabiShader = "MyShader/Petrifaction";

    public static string hongmo = "hongmo";

    public static string NPC = "NPC";

    

}

/// <summary>
/// 角色的属性数据 
/// </summary>
public class CQPropertyBase
{
    public Dictionary<CQCalPropertyEnum, Dictionary<CQPropertyEnum, float>> dicCal =
        new Dictionary<CQCalPropertyEnum, Dictionary<CQPropertyEnum, float>>();

    public Dictionary<CQPropertyEnum, float> dicPro = new Dictionary<CQPropertyEnum, float>();

    public int roleId;
    public int type;
    //初始化角色属性 
    public CQPropertyBase(string data,int _roleId,int _typeId)
    {
        // Splits data on '|' into pairs and each pair on '#'. The first field is cast to
        // CQPropertyEnum and the second is converted with Convert.ToSingle, which follows the
        // current culture's decimal separator. Example: 3#120|4#80.5 gives (CQPropertyEnum)3 → 120
        // and (CQPropertyEnum)4 → 80.5. A repeated id makes Dictionary.Add throw, and an empty
        // string or a pair without '#' also throws, so construction fails as a whole.
        string[] sps = data.Split('|');
        roleId = _roleId;
        type = _typeId;
        for (int i = 0; i < sps.Length; i++)
        {
            string[] pros = sps[i].Split('#');
            dicPro.Add((CQPropertyEnum) (System.Convert.ToInt32(pros[0])), System.Convert.ToSingle(pros[1]));
        }
    }

    public void UpdateMP(float currentMP, float maxMP)
    {
        // The indexer adds the key when the attribute string lacked it and overwrites it
        // otherwise; UpdateHP works the same way.
        dicPro[CQPropertyEnum.currentMP] = currentMP;
        dicPro[CQPropertyEnum.MP] = maxMP;
    }

    public void UpdateHP(float currentHP, float maxHP)
    {
        dicPro[CQPropertyEnum.currentHP] = currentHP;

        dicPro[CQPropertyEnum.HP] = maxHP;
    }
}

public class CQRoleBase
{

    /// <summary>
    /// 角色ID
    /// </summary>
    public int id;
    /// <summary>
    /// 角色配置ID (根据这个id获得职业）   
    /// </summary>
    public int infoId;
    /// <summary>
    /// 角色类型
    /// </summary>
    public CQRoleType roleType;
    /// <summary>
    /// 角色职业
    /// </summary>
    public int job;
    /// <summary>
    /// 地图id
    /// </summary>
    public int mapId;

    //国家
    public int nationId;
    /// <summary>
    /// 角色等级    (根据等级数获得升级数据信息)
    /// </summary>
    int level;
    /// <summary>
    /// 角色名称 
    /// </summary>
    public string roleName;

    /// <summary>
    /// 角色经验
    /// </summary>
    public long exp;

    /// <summary>
    /// 角色战力
    /// </summary>
    public int power;

    //角色等级差
    public int levelUpSign;

    public int pkValue;

    //角色数值配置
    private cq_info_roleattribute data;

    //角色属性 不是第一种方法这个可以不用使用
    public CQPropertyBase _cqPropertyBase;

    //宠物id
    public int petIdSelf;

    //表演报名数据
    public roleStallData myRoleStallData;

    public CQRoleBase()
    {
    }

    public CQRoleBase(int id)
    {
        this.id = id;
    }

    /// <summary>
    /// 给角色进行数据初始化 基础数据都在这里获取
    /// </summary>
    /// <param name="id"></param>
    /// <param name="jobsNum"></param>
    /// <param name="levelNum"></param>
    public CQRoleBase(int id, int jobsNum, int levelNum)
    {
        this.id = id;
        Level = levelNum;
        job = jobsNum;
        data = setRole(levelNum, jobsNum);
    }

    /// <summary>
    /// 角色初始化
    /// </summary>
    /// <param name="roleInfo"></param>
    public void InitCqRole(JsonData roleInfo)
    {
        // roleType is cast from job, so job must already be set, for example through the
        // three-argument constructor; otherwise it is cast from 0. Level, exp, job and nationId
        // are not read from roleInfo here.
        infoId = UtilJson.getInt(roleInfo, "infoId");
        mapId = UtilJson.getInt(roleInfo, "mapId");
        roleType = (CQRoleType) job;
        roleName = UtilJson.getStr(roleInfo, "name");
        power = UtilJson.getInt(roleInfo, "power");
    }

    //设置人物相关信息
    public cq_info_roleattribute setRole(int levelCount, int professionType)
    {
        
        return null;
    }

    public cq_info_roleattribute Data
    {
        get { return data; }
        set { data = value; }
    }

    public int Level
    {
        get { return level; }
        set { level = value; }
    }

}

public class EnumStr
{
}
