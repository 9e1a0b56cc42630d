// Stand-ins for the shared layer's missing enums and constant holders: members as their callers use them;
// numbers follow the data or server where the code shows them (noted), otherwise they are plain order.
namespace WW
{
    // Which server an address belongs to (UtilConnection.addServerIPLists/getServerIP key).
    public enum ServerType
    {
        MainServer = 0,
        GameServer = 1,
    }

    // system_error.type: how an error reply is shown (GameAuxiliary.disErrorInfo).
    public enum CODE_TYPE
    {
        SLIENT = 0,
        TIP = 1,
        ALERT = 2,
    }

    // Currency slots; the numbers are the server's money_1 .. money_10 (UtilJsonCommandData.ComSetmoneyData),
    // also sent as "<type>#<amount>" in trades.
    public enum cqCurrency
    {
        point = 1,
        diamond = 2,
        bindingDiamond = 3,
        gold = 4,
        silver = 5,
        adamant = 6,
        prestige = 7,
        godPoint = 8,
        exp = 9,
        recharge = 10,
    }

    // Role "jobs" from the server: odd = male, even = female; 1-2 warrior (ZS), 3-4 mage (FS), 5-6 taoist (DS).
    public enum jobEnum
    {
        nanZS = 1,
        nvZS = 2,
        nanFS = 3,
        nvFS = 4,
        nanDS = 5,
        nvDS = 6,
    }

    // Same job numbers as jobEnum (CQStringConst / RoleCommandHandler cast the role's job to it).
    public enum CQRoleType
    {
        nanZS = 1,
        nvZS = 2,
        nanFS = 3,
        nvFS = 4,
        nanDS = 5,
        nvDS = 6,
    }

    // Job numbers grouped for the rank titles: warrior/assassin -> firstZs, mage/poisonMagic -> firstFs,
    // priest/bowArcher -> firstDs (same numbering as jobEnum).
    public enum roleProfessional
    {
        warrior = 1,
        assassin = 2,
        mage = 3,
        poisonMagic = 4,
        priest = 5,
        bowArcher = 6,
    }

    // Kind of object on a map; compared with the int "type" of fight replies.
    public enum CQ_RoleType
    {
        none = 0,
        player = 1,
        pet = 2,
        monoster = 3,
        npc = 4,
        boss = 5,
    }

    // Attack mode; the server's settings carry it as the int "attackType". The mode button
    // (experienceCon.attackTypeSet) steps up to 5 and wraps to heping, so the five modes are 1..5.
    public enum AttackType
    {
        heping = 1,
        zudui = 2,
        hanghui = 3,
        shane = 4,
        gongji = 5,
    }

    // Where a prop-details panel was opened from.
    public enum propDetailsEnumType
    {
        otherView = 0,
        propDetailsPack,
        propDetailsHouse,
        propDetailsHousePack,
        propDetailsBodyPack,
        euipUpPack,
        dalGoodPack,
        dalGoodOnOur,
        dalGoodOppsite,
        dalCurrencyDeal_1,
        stallBug,
        stallUpPack,
    }

    // State of a player-to-player trade.
    public enum dealStateType
    {
        dealNo = 0,
        dealRequest,
        dealBeAsked,
        dealBeBeing,
        dealMyConfirm,
        dealThereConfirm,
        dealEnd,
    }

    // State of the player's own stall.
    public enum stallStateType
    {
        stallState_Not = 0,
        stallState_Und,
    }

    // Role properties; CQStringConst reads "<number>#<value>" pairs into it.
    public enum CQPropertyEnum
    {
        HP = 0,
        currentHP,
        MP,
        currentMP,
        phyAttackMin,
        phyAttackMax,
        phyDdefendMin,
        phyDdefendMax,
        magicAttackMin,
        magicAttackMax,
        magicDdefendMin,
        magicDdefendMax,
        scAttackMin,
        scAttackMax,
        hitRate,
        agility,
        magicRate,
        magicDodge,
        lucky,
        curse,
    }

    // Key of CQStringConst.dicCal (only used as a dictionary key).
    public enum CQCalPropertyEnum
    {
    }

    // Colours of Util_string_color; 0 is white (getColors treats 0 as white).
    public enum Color_TYPE
    {
        WHITE = 0,
        Black,
        BlackNoAlpha,
        BLUE,
        TitleBlue,
        Gray,
        GrayWhite,
        Green,
        RED,
        HurtRED,
        YELLOW,
        ORANGE,
        PURPLE,
        MilkYellow,
        WoodYellow,
        HurtRedTop,
        HurtRedBottom,
        HurtGreenTop,
        HurtGreenBottom,
        HurtYellowTop,
        HurtYellowBottom,
    }

    // Item kind read from the goods tables' "type" column (PropProto); order as the item windows list them.
    public enum PROP_TYPE
    {
        No_Seting = 0,
        GT_Coin = 1,
        GT_Pet = 2,
        GT_EQUIP = 3,
        GT_Mounts = 4,
        GT_Common = 5,
        GT_METERIAL = 6,
        GT_Gift = 7,
        GT_Rad_Box = 8,
        GT_Task = 9,
        GT_Pet_SkillBook = 10,
        GT_Eqiup_Soul = 11,
    }

    // Item quality read from the goods tables' "quality" column.
    public enum QUALITY
    {
    }

    // Currency kind shown by name in item texts (cast from table ints).
    public enum CoinType
    {
    }

    // Names shown for attribute / equip-slot / quality numbers (CQGameSet casts table ints and shows ToString()).
    public enum attTypeEnum
    {
    }

    public enum stdModeEnumStr
    {
    }

    public enum equipQuality
    {
    }

    // Attribute ids; the server sends them as "type" numbers in goodsEffectStr (UtilJsonData.attributesSUIT).
    public enum ATTRIBUTE
    {
        UserAttType_HP_Max = 1,
        UserAttType_HP_Current,
        UserAttType_MP_Max,
        UserAttType_MP_Current,
        UserAttType_Phy_Att,
        UserAttType_Mag_Att,
        UserAttType_Phy_Def,
        UserAttType_Mag_Def,
        UserAttType_Speed,
        UserAttType_Crit,
        UserAttType_DisCrit,
        UserAttType_Shoot,
        UserAttType_Miss,
        UserAttType_HP_Add,
        UserAttType_Skill_Stop,
        UserAttType_Skill_Dis,
        UserAttType_TiLi,
        UserAttType_FaLi,
        UserAttType_LiLiang,
        UserAttType_NaiLi,
        UserAttType_MinJie,
        UserAttType_Phy_DisHurt,
        UserAttType_Mag_DisHurt,
        UserAttType_Phy_AddHurt,
        UserAttType_Mag_AddHurt,
        UserAttType_Phy_Vampire,
        UserAttType_Mag_Vampire,
        UserAttType_Phy_Rebound_hurt,
        UserAttType_Mag_Rebound_hurt,
        UserAttType_HP_Max_percent,
        UserAttType_MP_Max_percent,
        UserAttType_Phy_Att_percent,
        UserAttType_Mag_Att_percent,
        UserAttType_Phy_Def_percent,
        UserAttType_Mag_Def_percent,
        UserAttType_Speed_percent,
        UserAttType_Rec_Hp,
        UserAttType_Rec_Mp,
        UserAttType_Rec_Hp_percent,
        UserAttType_Rec_Mp_percent,
        UserAttType_Rec_Live,
    }

    // Attribute layers of a unit (WWAlive): everything together, or from spent points.
    public enum SUIT
    {
        SUIT_ALL = 0,
        SUIT_Point = 1,
    }

    // Command prefixes joined into a command text (Command).
    public enum CMD_PRE
    {
    }

    // Chat list ids = chat channel numbers (chatCon: 1 system, 2 world, 3 guild, 4 team, 5 private).
    public enum MessageIdOnJson
    {
        chatInfoSystem = 1,
        chatInfoWorld = 2,
    }

    // Chat channels: tab index i is channel i; voice is the auto-play setting, past the tabs.
    public enum Chat_Channel_Type
    {
        voice = 100,
    }

    // Rune slot kind; the numbers are the rune table's "equip" column (RuneManager).
    public enum RuneEquips
    {
        Attackps = 1,
        Defenseps = 2,
        Especialps = 3,
    }

    // cq_info_buff.effectType.
    public enum Skill_Buff_Effect_type
    {
        hunshui = 1,
    }

    // Server state numbers of the server list (colour and picture per state).
    public enum sever_Color_state_zhuangtai
    {
        sever_closed = 0,
        sever_busting = 1,
        sever_busy = 2,
        sever_free = 3,
        sever_fire = 4,
        sever_stop = 5,
        sever_no_open = 6,
    }

    public enum sever_Color_state_zhuangtau_pic
    {
        sever_closed = 0,
        sever_busting = 1,
        sever_busy = 2,
        sever_free = 3,
        sever_fire = 4,
        sever_stop = 5,
        sever_no_open = 6,
    }

    // WWServers.IsRecommended is an int, so this holds int constants rather than enum members.
    public static class is_Recommended
    {
        public const int ture = 1;
    }

    // Names of reply nodes (JSON_KEY.x.name is the node name).
    public sealed class JSON_KEY
    {
        public readonly string name;

        JSON_KEY(string name)
        {
            this.name = name;
        }

        public static readonly JSON_KEY roleMoney = new JSON_KEY("roleMoney");
        public static readonly JSON_KEY roleRuneList = new JSON_KEY("roleRuneList");
        public static readonly JSON_KEY roleRuneUse = new JSON_KEY("roleRuneUse");
    }
}
