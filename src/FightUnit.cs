/*
 * Turns server JSON and static game tables into plain client-side model objects for combat units,
 * guilds, chat, items, pets, partners, mail and role records. Most classes either have a
 * constructor or init method that copies fields from a LitJson JsonData through UtilJson helpers,
 * or have only get/set properties that other code fills. Several methods compare stored ids with
 * GameVariable.player.UserID or read tables through GameData.getInstance. GuildLogs keeps one
 * static dictionary that every instance and the static getLogs share, and Guild and GuildMember
 * fill themselves with random values when constructed.
 */
using System.Collections.Generic;
using LitJson;
using QUAVIRA;

/// <summary>
/// One participant in a fight, built from a JSON record; fightObjectTypeInt picks which table
/// getHeadName reads and which ownership check can succeed.
/// </summary>
public class FightUnit : WWObject
{
    protected bool autoInt;

    protected int commonSkill;
    protected int fightObjectTypeInt;
    protected int id;
    protected int itFightUserStatusTypeInt;
    protected int level;
    protected int model;
    protected int timeModel;
    protected string name;
    protected int pos;

    protected int[] attList;
    /// <summary>
    /// Id of the owning user, set only by the JSON constructor and read by isMyPet and isMyParter;
    /// no property exposes it.
    /// </summary>
    private int userID;
    public bool AutoInt { get => autoInt; set => autoInt = value; }
    public int CommonSkill { get => commonSkill; set => commonSkill = value; }
    public int FightObjectTypeInt { get => fightObjectTypeInt; set => fightObjectTypeInt = value; }
    public int Id { get => id; set => id = value; }
    public int ItFightUserStatusTypeInt { get => itFightUserStatusTypeInt; set => itFightUserStatusTypeInt = value; }
    public int Level { get => level; set => level = value; }
    public int Model { get => model; set => model = value; }
    public int TimeModel { get => timeModel; set => timeModel = value; }
    public string Name { get => name; set => name = value; }
    public int Pos { get => pos; set => pos = value; }
    public int[] AttList { get => attList; set => attList = value; }

    /// <summary>
    /// Returns the same array reference that AttList holds, so writes into the result change this
    /// unit's attributes.
    /// </summary>
    public int[] getAttList()
    {
        return attList;
    }

    /// <summary>
    /// Leaves every field at its default value, so attList stays null and name stays null until the
    /// properties are set.
    /// </summary>
    public FightUnit()
    {
    }

    /// <summary>
    /// Copies each key into its matching field; the JSON names match the field names except
    /// "infoId" and "userId".
    /// </summary>
    public FightUnit(JsonData data)
    {
        autoInt = UtilJson.getBool(data, "autoInt");
        autoInt = false;
        commonSkill = UtilJson.getInt(data, "commonSkill");
        fightObjectTypeInt = UtilJson.getInt(data, "fightObjectTypeInt");
        id = UtilJson.getInt(data, "id");
        // infoID is not declared in this class, so it comes from the base type; getHeadName uses
        // it as the row key for its table lookup.
        infoID = UtilJson.getInt(data, "infoId");
        level = UtilJson.getInt(data, "level");
        model = UtilJson.getInt(data, "model");
        timeModel = UtilJson.getInt(data, "timeModel");
        name = UtilJson.getStr(data, "name");
        pos = UtilJson.getInt(data, "pos");

        userID = UtilJson.getInt(data, "userId");

        // The array is sized from the element count and then filled in order, so [5, 8, 13] gives
        // a three-slot array holding 5, 8 and 13; LitJson's explicit int conversion throws if an
        // element is not an integer.
        JsonData datas = UtilJson.getData(data, "attList");
        int num = UtilJson.getData(data, "attList").Count;
        attList = new int[num];
        for (int i = 0; i < num; i++)
        {
            attList[i] = (int)datas[i];
        }
    }

    /// <summary>
    /// Picks a head image name by unit type and returns null for any other type, including the 1
    /// and 2 that isMyPet and isMyParter test.
    /// </summary>
    public string getHeadName()
    {
        if (fightObjectTypeInt == 0)
        {
            // Type 0 reads the info_role row for infoID and chooses the head by the local player's
            // sex, not by anything stored on this unit.
            return GameData.getInstance.getTableByID<info_role>(TABLE_NAME.info_role, infoID).getHeadStr(GameVariable.Roler.Sex);
        }
        else if (fightObjectTypeInt == 3)//宝宝
        {
            // Type 3 returns the Pic column of the info_goods_pet row for infoID.
            return GameData.getInstance.getTableByID<info_goods_pet>(TABLE_NAME.info_goods_pet, infoID).Pic;
        }

        return null;
    }

    public bool isMySelf()
    {
        // Compares the unit's own id, not userID, with the player's id, so only a unit whose id
        // equals the player's id counts as the player.
        return GameVariable.player.UserID == id;
    }

    public bool isMyPet()
    {
        // True only when the owner is the local player and the type is 1; a pet owned by anyone
        // else returns false.
        if (userID == GameVariable.player.UserID && fightObjectTypeInt == 1)//Pet类型=1
            return true;

        return false;
    }

    public bool isMyParter()
    {
        // The same owner test as isMyPet, but for type 2.
        if (userID == GameVariable.player.UserID
            && fightObjectTypeInt == 2)//parter
            return true;

        return false;
    }

   }

public class Goods : WWObject
{
    int type;

}

/// <summary>
/// Guild record whose parameterless constructor fills every field with generated values instead of
/// leaving them empty.
/// </summary>
public class Guild
{
    private int id;
    private int score;
    private int weekNum;
    private cocGuildAcceptType acceptType;
    private int needNum;
    private int locationId;
    private string stringId;
    private int maxMember;
    private string name;
    private string publicStr;
    private string pic;
    private List<GuildMember> members;
    public Guild()
    {
        testGuildData();
    }
    private void testGuildData()
    {
        // UnityEngine.Random.Range with int arguments excludes the upper bound, so id, score and
        // weekNum each fall in 1000 to 1999 or 100000 to 199999.
        id = UnityEngine.Random.Range(1000, 2000);
        score = UnityEngine.Random.Range(100000, 200000);
        weekNum = UnityEngine.Random.Range(1000, 2000);
        acceptType = cocGuildAcceptType.cocGuildAcceptTypeAny;
        needNum = 1200;
        maxMember = 50;
        locationId = 1;
        stringId = "#asd3434234";
        // The name ends with the random id, so two guilds built separately usually get different
        // names.
        name = "可我更可" + id;
        publicStr = "234234第三方";
        pic = "";
        members = new List<GuildMember>();
        // Adds 20 GuildMember objects, each randomized by its own constructor and kept below the
        // maxMember value of 50.
        for(int i = 0; i < 20; i++)
        {
            GuildMember guildMember = new GuildMember();
            members.Add(guildMember);
        }
    }
    public int Id { get => id; set => id = value; }
    public int Score { get => score; set => score = value; }
    public int WeekNum { get => weekNum; set => weekNum = value; }
    public cocGuildAcceptType AcceptType { get => acceptType; set => acceptType = value; }
    public int NeedNum { get => needNum; set => needNum = value; }
    public int LocationId { get => locationId; set => locationId = value; }
    public string StringId { get => stringId; set => stringId = value; }
    public int MaxMember { get => maxMember; set => maxMember = value; }
    public string Name { get => name; set => name = value; }
    public string PublicStr { get => publicStr; set => publicStr = value; }
    public string Pic { get => pic; set => pic = value; }
    public List<GuildMember> Members { get => members; set => members = value; }
}

/// <summary>
/// One chat line, either parsed from JSON or built from explicit values; zhiWei is not set by
/// either constructor.
/// </summary>
public class chatContent
{
    private int roleId;
    private int guildId;
    private string talkName;
    private long talkTime;//秒
    private string talkStr;
    private int zhiWei;
    public chatContent() { }
    public chatContent(JsonData jsonData)
    {
        roleId = UtilJson.getInt(jsonData, "roleId");
        guildId = UtilJson.getInt(jsonData, "guildId");
        talkName = UtilJson.getStr(jsonData, "nickName");
        talkStr = UtilJson.getStr(jsonData, "content");
        // The JSON time is divided by 1000 with integer division, so 125999 becomes 125 and the
        // remainder is dropped.
        talkTime = UtilJson.getLong(jsonData, "time") / 1000;
    }

    /// <summary>
    /// Values are stored as given, so the caller passes talkTime already in the unit that the JSON
    /// constructor produces.
    /// </summary>
    public chatContent(int _roleId, int _guildId, string _talkName, string _talhStr, long _talkTime)
    {
        roleId = _roleId;
        guildId = _guildId;
        talkName = _talkName;
        talkStr = _talhStr;
        talkTime = _talkTime;
    }
    /// <summary>
    /// Measures the age of the message as server time minus talkTime and turns that age into
    /// display text through UtilTime.How_Long_After.
    /// </summary>
    public string getChatTime()
    {
        string time = UtilTime.How_Long_After(GameVariable.getServerCurrentDate() - talkTime);
        // When the formatted text equals translation 900106 it is returned alone; any other text
        // gets translation 900107 appended.
        if (time == GameTranslation.getTranslationStr(900106))
        {
            return time;
        }
        else
        {
            return time + GameTranslation.getTranslationStr(900107);
        }
    }
    public int RoleId { get => roleId; set => roleId = value; }
    public int GuildId { get => guildId; set => guildId = value; }
    public string TalkName { get => talkName; set => talkName = value; }
    public long TalkTime { get => talkTime; set => talkTime = value; }
    public string TalkStr { get => talkStr; set => talkStr = value; }
}

/// <summary>
/// Guild log lists grouped by guildSaveLogType and kept in one static dictionary, so every instance
/// writes into the same store.
/// </summary>
public class GuildLogs
{
    static Dictionary<guildSaveLogType, List<string[]>> logs;
    public GuildLogs()
    {
        // Creating an instance this way replaces the shared dictionary, which discards every log
        // list stored before.
        logs = new Dictionary<guildSaveLogType, List<string[]>>();
    }
    public GuildLogs(JsonData jsonData)
    {
        // The JSON constructor creates the dictionary only when none exists yet, so it adds to the
        // existing logs instead of clearing them.
        if (logs == null)
        {
            logs = new Dictionary<guildSaveLogType, List<string[]>>();
        }
        int _saveType = UtilJson.getInt(jsonData, "saveType");

        // An undefined saveType makes the constructor return early and leaves the shared
        // dictionary untouched.
        if (!UtilTools.IsEnumDefined(typeof(guildSaveLogType), _saveType))
        {
            return;
        }
        guildSaveLogType t_guildSaveLogType = (guildSaveLogType)_saveType;
        // The "guildLogs" string is split with '|' and '#' as separators into a list of string
        // arrays.
        List<string[]> _guildLogs = UtilTools.splitListStrArr(UtilJson.getStr(jsonData, "guildLogs"), '|', '#');
        // A second record of the same type replaces the earlier list instead of appending to it.
        if (logs.ContainsKey(t_guildSaveLogType))
        {
            logs[t_guildSaveLogType] = _guildLogs;
        }
        else
        {
            logs.Add(t_guildSaveLogType, _guildLogs);
        }
    }
    /// <summary>
    /// Returns the stored list for the type, or null when no record of that type has been loaded.
    /// </summary>
    public static List<string[]> getLogs(guildSaveLogType itguildSaveLogType)
    {
        if (logs.ContainsKey(itguildSaveLogType))
        {
            return logs[itguildSaveLogType];
        }
        return null;
    }
}

/// <summary>
/// Guild member whose parameterless constructor assigns random values to every field.
/// </summary>
public class GuildMember
{
    private int id;
    private cocGuildMemberType memberType;
    private int weekNum;
    private string name;
    private int score;
    private int level;
    public GuildMember()
    {
        testGuildsMemberData();
    }
    private void testGuildsMemberData()
    {
        id = UnityEngine.Random.Range(100000, 1000000);
        // Range(1, 4) excludes 4, so memberType is cast from 1, 2 or 3; in the same way level
        // below falls in 3 to 7.
        memberType = (cocGuildMemberType)UnityEngine.Random.Range(1, 4);
        weekNum = UnityEngine.Random.Range(100, 1000);
        name = "哈哈" + id;
        score = UnityEngine.Random.Range(1000, 5000);
        level = UnityEngine.Random.Range(3, 8);
    }
    public int Id { get => id; set => id = value; }
    public cocGuildMemberType MemberType { get => memberType; set => memberType = value; }
    public int WeekNum { get => weekNum; set => weekNum = value; }
    public string Name { get => name; set => name = value; }
    public int Score { get => score; set => score = value; }
    public int Level { get => level; set => level = value; }
}

/// <summary>
/// Inventory entry whose item definition is held in Data through DataContain&lt;PropProto&gt;; the
/// type checks and casts below read that definition.
/// </summary>
public class Item : DataContain<PropProto>
{
    private int conID;
    private int infoID;
    private int num;
    private int is_wear;
    /// <summary>
    /// Sets the container id and quantity from JSON and looks up the definition by "info_id";
    /// infoID and is_wear are left unchanged.
    /// </summary>
    public void init(JsonData data)
    {
        conID = UtilJson.getInt(data, "goods_id");
        num = UtilJson.getInt(data, "quantity");
        Data = ItemAuxiliary.getProto(UtilJson.getInt(data, "info_id"));
    }

    /// <summary>
    /// Builds an item from a TypeValue, whose Type is the definition id and whose Value is the
    /// quantity.
    /// </summary>
    public void init(TypeValue data)
    {
        // Value is cast to float and then truncated to int, so 3.7 gives a quantity of 3; both
        // values are then written to the error log.
        float list = (float)data.Value;
        num = (int)list;
        Log.error("num == " + num);
        Log.error("data.Type == " + data.Type);
        Data = ItemAuxiliary.getProto(data.Type);
    }
    /// <summary>
    /// Tests the definition's type, so Data has to be set by one of the init methods first.
    /// </summary>
    public bool isPet()
    {
        if (Data.Type == PROP_TYPE.GT_Pet)
            return true;
        return false;
    }
    /// <summary>
    /// The cast works only when the object was created as ItemPet; any other Item throws
    /// InvalidCastException, which is caught and turned into null.
    /// </summary>
    public ItemPet getItemPet()
    {
        try
        {
            return (ItemPet)this;
        }
        catch
        {
            return null;
        }
    }
    public bool isEquip()
    {
        if (Data.Type == PROP_TYPE.GT_EQUIP)
            return true;
        return false;
    }
    /// <summary>
    /// Same pattern as getItemPet, returning null unless the object is an ItemEquip.
    /// </summary>
    public ItemEquip getItemEquip()
    {
        try
        {
            return (ItemEquip)this;
        }
        catch
        {
            return null;
        }
    }

    public int ConID { get => conID; set => conID = value; }
    public int Num { get => num; set => num = value; }
    public int Is_wear { get => is_wear; set => is_wear = value; }
}

/// <summary>
/// Equipment item that also holds its stat bonuses in a WWAlive.
/// </summary>
public class ItemEquip : Item
{
    WWAlive att;
    public WWAlive Att { get => att; set => att = value; }

    /// <summary>
    /// Runs the base init first so the id, quantity and definition are set, then parses
    /// "goodsEffectStr" into attributes stored under SUIT_ALL.
    /// </summary>
    public void initData(JsonData data)
    {
        init(data);
        att = new WWAlive();
        Dictionary<ATTRIBUTE, float> t_Dictionary = UtilJsonData.attributesSUIT(UtilJson.getStr(data, "goodsEffectStr"));
        att.setAttribute(SUIT.SUIT_ALL, t_Dictionary);
    }
}

/// <summary>
/// Pet item that adds growth, talent, skill and attribute data to the base item fields.
/// </summary>
public class ItemPet : Item
{
    int attTalent;

    long datetime;
    int defTalent;
    int exp;
    float growth;
    int hPTalent;
    bool isBind;
    int level;
    int mPTalent;
    string name;
    int[] skills;
    long sortdate;

    int speedTalent;
    int variation;

    public int AttTalent { get => attTalent; set => attTalent = value; }
    public long Datetime { get => datetime; set => datetime = value; }
    public int DefTalent { get => defTalent; set => defTalent = value; }
    public int Exp { get => exp; set => exp = value; }
    public float Growth { get => growth; set => growth = value; }
    public int HPTalent { get => hPTalent; set => hPTalent = value; }
    public bool IsBind { get => isBind; set => isBind = value; }
    public int Level { get => level; set => level = value; }
    public int MPTalent { get => mPTalent; set => mPTalent = value; }
    public string Name { get => name; set => name = value; }
    public int[] Skills { get => skills; set => skills = value; }
    public long Sortdate { get => sortdate; set => sortdate = value; }
    public int SpeedTalent { get => speedTalent; set => speedTalent = value; }
    public int Variation { get => variation; set => variation = value; }

    WWAlive att;
    public WWAlive Att { get => att; set => att = value; }

    /// <summary>
    /// Calls the base init, then copies each pet field from the JSON keys of the same names; growth
    /// is not read here.
    /// </summary>
    public void initData(JsonData data)
    {
        init(data);
        AttTalent = UtilJson.getInt(data, "attTalent");
        Datetime = UtilJson.getLong(data, "datetime");
        DefTalent = UtilJson.getInt(data, "defTalent");
        Exp = UtilJson.getInt(data, "exp");
        HPTalent = UtilJson.getInt(data, "hPTalent");
        IsBind = UtilJson.getBool(data, "isBind");
        Level = UtilJson.getInt(data, "level");
        MPTalent = UtilJson.getInt(data, "mPTalent");
        Name = UtilJson.getStr(data, "name");
        // Skills come from a '|'-separated string with empty entries dropped, so "101||205|" gives
        // {101, 205}.
        Skills = UtilTools.splitInts(UtilJson.getStr(data, "skills"), '|', System.StringSplitOptions.RemoveEmptyEntries);
        Sortdate = UtilJson.getLong(data, "sortdate");
        SpeedTalent = UtilJson.getInt(data, "speedTalent");
        Variation = UtilJson.getInt(data, "variation");
        att = new WWAlive();
        // Parses the "att" object into attribute maps grouped by suit and copies two of them into
        // a new WWAlive.
        Dictionary<SUIT, Dictionary<ATTRIBUTE, float>> t_attributes = UtilJsonData.attributes(UtilJson.getData(data, "att"));
        // Both SUIT_ALL and SUIT_Point must be in the parsed result, because the dictionary
        // indexer throws KeyNotFoundException for a missing key.
        att.setAttribute(SUIT.SUIT_ALL, t_attributes[SUIT.SUIT_ALL]);
        att.setAttribute(SUIT.SUIT_Point, t_attributes[SUIT.SUIT_Point]);
    }
}

/// <summary>
/// Daily activity record with box count, box time and role id; it has no parsing of its own, so
/// other code fills it through the properties.
/// </summary>
public class RoleActivityDaily
{
    private int boxFreeNum;
    private long boxTime;
    private int roleId;
    public RoleActivityDaily() { }
    public int BoxFreeNum { get => boxFreeNum; set => boxFreeNum = value; }
    public long BoxTime { get => boxTime; set => boxTime = value; }
    public int RoleId { get => roleId; set => roleId = value; }
}

/// <summary>
/// Box state for single and multiple openings; the arrays stay null until the matching properties
/// are assigned.
/// </summary>
public class RolerBox
{
    private int newOpenTime;
    private int[] singleBoxs;
    private int[] singleBoxsState;
    private int singleOpenLocation;
    private int singleOpenTimeLose;
    private int singleOpenMoney;

    private int[] muliteBoxs;
    private int muliteOpenTimeLose;
    private int muliteOpenMoney;
    private int[] muliteBoxsState;
    private int muliteOpenLocation;

    public RolerBox()
    {
    }

    public int[] SingleBoxs { get => singleBoxs; set => singleBoxs = value; }
    public int[] MuliteBoxs { get => muliteBoxs; set => muliteBoxs = value; }
    public int SingleOpenLocation { get => singleOpenLocation; set => singleOpenLocation = value; }
    public int MuliteOpenLocation { get => muliteOpenLocation; set => muliteOpenLocation = value; }
    public int SingleOpenTimeLose { get => singleOpenTimeLose; set => singleOpenTimeLose = value; }
    public int MuliteOpenTimeLose { get => muliteOpenTimeLose; set => muliteOpenTimeLose = value; }
    public int SingleOpenMoney { get => singleOpenMoney; set => singleOpenMoney = value; }
    public int MuliteOpenMoney { get => muliteOpenMoney; set => muliteOpenMoney = value; }
    public int[] MuliteBoxsState { get => muliteBoxsState; set => muliteBoxsState = value; }
    public int[] SingleBoxsState { get => singleBoxsState; set => singleBoxsState = value; }
    public int NewOpenTime { get => newOpenTime; set => newOpenTime = value; }
}

/// <summary>
/// Daily box counters with int fields, filled only through the properties.
/// </summary>
public class RolerBoxDaily
{
    private int boxFreeNum;
    private int boxTime;
    private int boxGoldProcess;
    private int boxGoldNextTime;
    public RolerBoxDaily()
    {

    }
    public int BoxGoldNextTime { get => boxGoldNextTime; set => boxGoldNextTime = value; }
    public int BoxGoldProcess { get => boxGoldProcess; set => boxGoldProcess = value; }
    public int BoxTime { get => boxTime; set => boxTime = value; }
    public int BoxFreeNum { get => boxFreeNum; set => boxFreeNum = value; }
}

/// <summary>
/// Cup match record; all fields start at zero and are set through the properties.
/// </summary>
public class RolerCup
{
    private int cup_type;
    private int match_count;
    private int match_win;
    private int match_lose;
    private int reward_gold;
    private int reward_card;
    private int roleId;
    private long coldTime;
    public RolerCup()
    {
    }

    public int Cup_type { get => cup_type; set => cup_type = value; }
    public int Match_count { get => match_count; set => match_count = value; }
    public int Match_win { get => match_win; set => match_win = value; }
    public int Match_lose { get => match_lose; set => match_lose = value; }
    public int Reward_gold { get => reward_gold; set => reward_gold = value; }
    public int Reward_card { get => reward_card; set => reward_card = value; }
    public int RoleId { get => roleId; set => roleId = value; }
    public long ColdTime { get => coldTime; set => coldTime = value; }
}

/// <summary>
/// Role statistics parsed from JSON; roler and guildRole are not read by the JSON constructor and
/// stay null until assigned.
/// </summary>
public class RoleResult
{
    Roler roler;
    roleOtherBase guildRole;
    private int cardNum;
    private int cupNum;
    private int cupPerfect;
    private int cupVictory;
    private int flagNum;
    private string lastTeamStr;
    private string lastWarTeam;
    private int matchNum;
    private int matchPerfect;
    private int matchVictory;
    private int maxMatchScore;
    private int roleId;
    public RoleResult()
    {

    }
    public RoleResult(JsonData data)
    {
        CardNum = UtilJson.getInt(data, "cardNum");
        CupNum = UtilJson.getInt(data, "cupNum");
        CupPerfect = UtilJson.getInt(data, "cupPerfect");
        CupVictory = UtilJson.getInt(data, "cupVictory");
        FlagNum = UtilJson.getInt(data, "flagNum");
        LastTeamStr = UtilJson.getStr(data, "lastTeamStr");
        // Writing the field directly has the same effect as going through the LastWarTeam
        // property.
        lastWarTeam = UtilJson.getStr(data, "lastWarTeam");
        MatchNum = UtilJson.getInt(data, "matchNum");

        MatchPerfect = UtilJson.getInt(data, "matchPerfect");
        MatchVictory = UtilJson.getInt(data, "matchVictory");
        MaxMatchScore = UtilJson.getInt(data, "maxMatchScore");
        RoleId = UtilJson.getInt(data, "roleId");
    }

    public int CardNum { get => cardNum; set => cardNum = value; }
    public int CupNum { get => cupNum; set => cupNum = value; }
    public int CupPerfect { get => cupPerfect; set => cupPerfect = value; }
    public int CupVictory { get => cupVictory; set => cupVictory = value; }
    public int FlagNum { get => flagNum; set => flagNum = value; }
    public string LastTeamStr { get => lastTeamStr; set => lastTeamStr = value; }
    public string LastWarTeam { get => lastWarTeam; set => lastWarTeam = value; }
    /// <summary>
    /// MatchNum forwards to MatchNum1, which reads and writes matchNum, so both properties always
    /// show the same value.
    /// </summary>
    public int MatchNum { get => MatchNum1; set => MatchNum1 = value; }
    public int MatchNum1 { get => matchNum; set => matchNum = value; }
    public int MatchPerfect { get => matchPerfect; set => matchPerfect = value; }
    public int MatchVictory { get => matchVictory; set => matchVictory = value; }
    public int MaxMatchScore { get => maxMatchScore; set => maxMatchScore = value; }
    public int RoleId { get => roleId; set => roleId = value; }
    public Roler Roler { get => roler; set => roler = value; }
    public roleOtherBase GuildRole { get => guildRole; set => guildRole = value; }
}

/// <summary>
/// Mail entry parsed from JSON; the sender name comes from the "fromRoleNickName" key.
/// </summary>
public class RolerMail
{
    private string content;
    private string datetimeStr;
    private int fromRoleId;
    private string fromRoleName;
    private bool isread;
    private List<TypeValueArray> items;
    private int mailId;
    private int time;
    private string title;
    private int type;

    public RolerMail()
    {
    }
    public RolerMail(JsonData data)
    {
        Content = UtilJson.getStr(data, "content");
        DatetimeStr = UtilJson.getStr(data, "datetimeStr");
        FromRoleId = UtilJson.getInt(data, "fromRoleId");
        FromRoleName = UtilJson.getStr(data, "fromRoleNickName");
        Isread = UtilJson.getBool(data, "isread");
        // The "items" string is split with '|' and '#' as separators into a list of TypeValueArray
        // entries.
        Items = UtilTools.splitTypeValueArrayList(UtilJson.getStr(data, "items"), '|', '#');
        MailId = UtilJson.getInt(data, "mailId");
        Time = UtilJson.getInt(data, "time");
        Title = UtilJson.getStr(data, "title");
        Type = UtilJson.getInt(data, "type");
    }
    public string Content { get => content; set => content = value; }
    public string DatetimeStr { get => datetimeStr; set => datetimeStr = value; }
    public int FromRoleId { get => fromRoleId; set => fromRoleId = value; }
    public string FromRoleName { get => fromRoleName; set => fromRoleName = value; }
    public bool Isread { get => isread; set => isread = value; }
    public List<TypeValueArray> Items { get => items; set => items = value; }
    public int MailId { get => mailId; set => mailId = value; }
    public int Time { get => time; set => time = value; }
    public string Title { get => title; set => title = value; }
    public int Type { get => type; set => type = value; }
}

/// <summary>
/// Partner whose stats are worked out from the info_partner table row that matches infoID.
/// </summary>
public class RolePartner : WWAlive
{
    long endTime;
    int foreverInt;
    int usableInt;
    info_partner itinfo_partner;

    public long EndTime { get => endTime; set => endTime = value; }
    public int ForeverInt { get => foreverInt; set => foreverInt = value; }

    public int UsableInt { get => usableInt; set => usableInt = value; }
    /// <summary>
    /// Loads the table row on the first read and keeps it; a value set through the setter is
    /// returned instead and stops the lookup.
    /// </summary>
    public info_partner Itinfo_partner
    {
        get
        {
            if (itinfo_partner == null)
            {
                itinfo_partner = GameData.getInstance.getTableByID<info_partner>(TABLE_NAME.info_partner, infoID);
            }
            return itinfo_partner;
        }
        set => itinfo_partner = value;
    }

    /// <summary>
    /// Maps partner types 1 to 5 to their UI labels and returns an empty string for any other
    /// number.
    /// </summary>
    public string achieve_type_str(int type)
    {
        switch (type)
        {
            case 1:
                return UtilLabel.get_UIText("Partner_type_01");
            case 2:
                return UtilLabel.get_UIText("Partner_type_02");
            case 3:
                return UtilLabel.get_UIText("Partner_type_03");
            case 4:
                return UtilLabel.get_UIText("Partner_type_04");
            case 5:
                return UtilLabel.get_UIText("Partner_type_05");
            default:
                return "";
        }
    }

    /// <summary>
    /// Builds 14 attributes, each as base plus growth times level, where index 0 of a table array
    /// holds the base and index 1 holds the growth; each array needs at least two entries.
    /// </summary>
    public Dictionary<ATTRIBUTE, float> getAtt(int level)
    {
        Dictionary<ATTRIBUTE, float> att = new Dictionary<ATTRIBUTE, float>();
        float val = 0;
        // For HP values {100, 20} at level 5 the result is 100 + 20 × 5 = 200.
        val = (Itinfo_partner.HP[0] + Itinfo_partner.HP[1] * level);
        ATTRIBUTE Type = ATTRIBUTE.UserAttType_HP_Max;
        // Every key is added once into a new dictionary, so Add cannot meet a duplicate within one
        // call.
        att.Add(Type, val);

        val = (Itinfo_partner.MP[0] + Itinfo_partner.MP[1] * level);
        Type = ATTRIBUTE.UserAttType_MP_Max;
        att.Add(Type, val);

        val = (Itinfo_partner.PhysicAtt[0] + Itinfo_partner.PhysicAtt[1] * level);
        Type = ATTRIBUTE.UserAttType_Phy_Att;
        att.Add(Type, val);

        val = (Itinfo_partner.MagicAtt[0] + Itinfo_partner.MagicAtt[1] * level);
        Type = ATTRIBUTE.UserAttType_Mag_Att;
        att.Add(Type, val);

        val = (Itinfo_partner.PhycDef[0] + Itinfo_partner.PhycDef[1] * level);
        Type = ATTRIBUTE.UserAttType_Phy_Def;
        att.Add(Type, val);

        val = (Itinfo_partner.MagicDef[0] + Itinfo_partner.MagicDef[1] * level);
        Type = ATTRIBUTE.UserAttType_Mag_Def;
        att.Add(Type, val);

        val = (Itinfo_partner.Speed[0] + Itinfo_partner.Speed[1] * level);
        Type = ATTRIBUTE.UserAttType_Speed;
        att.Add(Type, val);

        val = (Itinfo_partner.Crit[0] + Itinfo_partner.Crit[1] * level);
        Type = ATTRIBUTE.UserAttType_Crit;
        att.Add(Type, val);

        val = (Itinfo_partner.DisCrit[0] + Itinfo_partner.DisCrit[1] * level);
        Type = ATTRIBUTE.UserAttType_DisCrit;
        att.Add(Type, val);

        val = (Itinfo_partner.Shoot[0] + Itinfo_partner.Shoot[1] * level);
        Type = ATTRIBUTE.UserAttType_Shoot;
        att.Add(Type, val);

        val = (Itinfo_partner.Miss[0] + Itinfo_partner.Miss[1] * level);
        Type = ATTRIBUTE.UserAttType_Miss;
        att.Add(Type, val);

        val = (Itinfo_partner.HpAdd[0] + Itinfo_partner.HpAdd[1] * level);
        Type = ATTRIBUTE.UserAttType_HP_Add;
        att.Add(Type, val);

        val = (Itinfo_partner.SkillStop[0] + Itinfo_partner.SkillStop[1] * level);
        Type = ATTRIBUTE.UserAttType_Skill_Stop;
        att.Add(Type, val);

        val = (Itinfo_partner.SkillDis[0] + Itinfo_partner.SkillDis[1] * level);
        Type = ATTRIBUTE.UserAttType_Skill_Dis;
        att.Add(Type, val);

        return att;
    }
}
