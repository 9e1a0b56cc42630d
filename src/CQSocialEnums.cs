// Enums used only by the CQ client's rune and stall screens.

// Rune property kinds; the numbers are the rune table's type codes (RuneManager.RuneEnumType),
// and the code is read back from the enum as the key of the property-name table (getRuneType).
public enum RuneType
{
    None = 0,
    Attack = 1,
    Hp = 2,
    CurrentHp = 3,
    AttackSpeed = 4,
    MoveSpeed = 5,
    AttackDis = 6,
    AddHart = 7,
    ReduceHart = 8,
    ReduceCold = 9,
    AttackPercent = 101,
    HpPercent = 102,
    CurrentHpPercent = 103,
    AttackSpeedPercent = 104,
    MoveSpeedPercent = 105,
    AttackDisPercent = 106,
    AddHartPercent = 107,
    ReduceHartPercent = 108,
    ReduceColdPercent = 109,
}

// What the stall's shelf dialog (shelvesAmendStallCon) is opened for: put an item on the stall,
// change a listed item, or show an item as sold.
public enum stallOperationType
{
    stallOperation_putaway = 0,
    stallOperation_amend,
    stallOperation_sold,
}

// Guild positions as the server sends them ("position" of a member entry); CQGuildRoleData.Pos shows
// the member name, which the guild screens compare with "会长" (leader) and "副会长" (vice leader).
// Numbered leader first, like the rows of the guild member table (info_guild_member).
public enum cqGuildPosEnum
{
    会长 = 1,
    副会长 = 2,
    成员 = 3,
}

// Sound ids for BriraTroHelper.PlaySound (1 is the button click, as the other screens pass it).
public static class audioIndex
{
    public const int Anniu = 1;
}
