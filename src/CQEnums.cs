// The CQ client's own state and slot enums (callers: OtherPlayer/RoleController and the job controllers,
// CharBase and its pet states, the equipment screens).

/// <summary>What a player object is doing (walk/idle/attack animations, death).</summary>
public enum StatePlayer
{
    Idle = 0,
    Walk,
    Attack,
    Dead,
}

/// <summary>State of a CharBase (pet) as its state machine enters a state.</summary>
public enum CurrentState
{
    none = 0,
    Idle,
    flower,
    Fight,
    Die,
}

/// <summary>Equipment slots; the numbers are the server's "place" codes (equipItemCon).</summary>
public enum cqEquipment
{
    wuqi = 1000,      // weapon
    yifu = 1010,      // armour (body model)
    waiyi = 1020,     // outer garment
    toukui = 1030,    // helmet
    mianzhao = 1031,  // mask
    xiezi = 1040,     // boots
    zuojiezhi = 1050, // left ring
    youjiezhi = 1051, // right ring
    yaodai = 1060,    // belt
    shouzhuo = 1070,  // bracelet
    zuoqi = 1080,     // mount
    xianglian = 1090, // necklace
    chibang = 1100,   // wings
    slot1110 = 1110,
}

/// <summary>Kind of hit pushed by fight.isHit ("hitType"): dodged or critical.</summary>
public enum DodgeState
{
    Dodge = 1,
    baoji = 2,
}

/// <summary>Equipment slot codes by name (UtilJsonData.getCqEquips takes the slot code).</summary>
public static class eEquipCell
{
    public const int Weapon = (int)cqEquipment.wuqi;
    public const int Dress = (int)cqEquipment.yifu;
    public const int Armet = (int)cqEquipment.toukui;
}

/// <summary>
/// Display names of item/role attribute ids ("id#value" in attribute strings; the name is the member name).
/// 11..20 are the min/max pairs of physical attack, physical defence, magic attack, magic defence and
/// Taoist attack (propertyCon).
/// </summary>
public enum propertyEnumStr
{
    生命值 = 7,
    当前生命 = 8,
    魔法值 = 9,
    当前魔法 = 10,
    物理攻击 = 11,
    物理攻击上限 = 12,
    物理防御 = 13,
    物理防御上限 = 14,
    魔法攻击 = 15,
    魔法攻击上限 = 16,
    魔法防御 = 17,
    魔法防御上限 = 18,
    道术攻击 = 19,
    道术攻击上限 = 20,
    准确 = 21,
    敏捷 = 22,
    魔法命中 = 23,
    魔法躲避 = 24,
    幸运 = 25,
    诅咒 = 26,
}

/// <summary>Display names of the percentage attribute ids (propertyCon.baifengbi marks them with "%").</summary>
public enum propertyEnumStrRercen
{
    生命百分比 = 101,
    魔法百分比 = 103,
    物理攻击百分比 = 112,
    物理防御百分比 = 114,
    魔法攻击百分比 = 116,
    魔法防御百分比 = 118,
    道术攻击百分比 = 120,
    暴击率 = 208,
    暴击伤害 = 209,
    经验加成 = 300,
    金币加成 = 301,
    伤害加成 = 303,
    伤害减免 = 304,
    爆率加成 = 400,
}
