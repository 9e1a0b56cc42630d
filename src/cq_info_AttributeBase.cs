/*
 * Holds one row of a SQLite attribute table as a flat set of numeric stats: a level, a 64-bit
 * experience value, min and max pairs for ac, mac, dc, mc and sc, and single values for hp, mp,
 * luck, hit, dex, recovery and speed. A caller positions a SqliteDataReader on a row and calls
 * readFromReader. That method copies each named column into the matching property and copies the
 * row id into the inherited InfoID. The object keeps no other state and does no checks on the
 * values it holds.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

/// <summary>
/// Derives from WWObject, which supplies the InfoID written during loading, and implements IReadSql
/// through readFromReader.
/// </summary>
public class cq_info_AttributeBase : WWObject, IReadSql
{
    private Int32 id;
    private Int32 levels;
    /// <summary>
    /// This is the only 64-bit field, so a value above Int32.MaxValue, such as 3000000000, fits
    /// without overflow.
    /// </summary>
    private Int64 exp;
    /// <summary>
    /// Each stat range is kept as a separate min and max pair, and nothing in this type checks that
    /// min is not greater than max.
    /// </summary>
    private Int32 acMin;
    private Int32 acMax;
    private Int32 macMin;
    private Int32 macMax;
    private Int32 dcMin;
    private Int32 dcMax;
    private Int32 mcMin;
    private Int32 mcMax;
    private Int32 scMin;
    private Int32 scMax;
    private Int32 hp;
    private Int32 mp;
    private Int32 luck;
    private Int32 curse;
    private Int32 hit;
    private Int32 dex;
    private Int32 magicHit;
    private Int32 magicDex;
    private Int32 poisonDex;
    private Int32 hpRecover;
    private Int32 mpRecover;
    private Int32 moveSpeed;
    private Int32 attSpeed;

    public Int32 Id
    {
        get { return id; }
        set { id = value; }
    }
	
    public Int32 Levels
    {
        get { return levels; }
        set { levels = value; }
    }
	
    public Int64 Exp
    {
        get { return exp; }
        set { exp = value; }
    }
	
    public Int32 AcMin
    {
        get { return acMin; }
        set { acMin = value; }
    }
	
    public Int32 AcMax
    {
        get { return acMax; }
        set { acMax = value; }
    }
	
    public Int32 MacMin
    {
        get { return macMin; }
        set { macMin = value; }
    }
	
    public Int32 MacMax
    {
        get { return macMax; }
        set { macMax = value; }
    }
	
    public Int32 DcMin
    {
        get { return dcMin; }
        set { dcMin = value; }
    }
	
    public Int32 DcMax
    {
        get { return dcMax; }
        set { dcMax = value; }
    }
	
    public Int32 McMin
    {
        get { return mcMin; }
        set { mcMin = value; }
    }
	
    public Int32 McMax
    {
        get { return mcMax; }
        set { mcMax = value; }
    }
	
    public Int32 ScMin
    {
        get { return scMin; }
        set { scMin = value; }
    }
	
    public Int32 ScMax
    {
        get { return scMax; }
        set { scMax = value; }
    }
	
    public Int32 Hp
    {
        get { return hp; }
        set { hp = value; }
    }
	
    public Int32 Mp
    {
        get { return mp; }
        set { mp = value; }
    }
	
    public Int32 Luck
    {
        get { return luck; }
        set { luck = value; }
    }
	
    public Int32 Curse
    {
        get { return curse; }
        set { curse = value; }
    }
	
    public Int32 Hit
    {
        get { return hit; }
        set { hit = value; }
    }
	
    public Int32 Dex
    {
        get { return dex; }
        set { dex = value; }
    }
	
    public Int32 MagicHit
    {
        get { return magicHit; }
        set { magicHit = value; }
    }
	
    public Int32 MagicDex
    {
        get { return magicDex; }
        set { magicDex = value; }
    }
	
    public Int32 PoisonDex
    {
        get { return poisonDex; }
        set { poisonDex = value; }
    }
	
    public Int32 HpRecover
    {
        get { return hpRecover; }
        set { hpRecover = value; }
    }
	
    public Int32 MpRecover
    {
        get { return mpRecover; }
        set { mpRecover = value; }
    }
	
    public Int32 MoveSpeed
    {
        get { return moveSpeed; }
        set { moveSpeed = value; }
    }
	
    public Int32 AttSpeed
    {
        get { return attSpeed; }
        set { attSpeed = value; }
    }
		
    /// <summary>
    /// The method is virtual, so a derived type can override it, call this base version for the
    /// shared columns, and then read its own columns. Each column is found by name through
    /// GetOrdinal, so column order in the query does not matter, but all 26 of these names must be
    /// present in the result set.
    /// </summary>
    public virtual void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
		// InfoID is set right after Id is read, so the two match when loading returns; setting Id
		// later does not update InfoID.
		InfoID = Id;
        Levels = read.GetInt32(read.GetOrdinal("levels"));
        // Exp is read with GetInt64 to match its 64-bit field, while every other stat here uses
        // GetInt32.
        Exp = read.GetInt64(read.GetOrdinal("exp"));
        AcMin = read.GetInt32(read.GetOrdinal("acMin"));
        AcMax = read.GetInt32(read.GetOrdinal("acMax"));
        MacMin = read.GetInt32(read.GetOrdinal("macMin"));
        MacMax = read.GetInt32(read.GetOrdinal("macMax"));
        DcMin = read.GetInt32(read.GetOrdinal("dcMin"));
        DcMax = read.GetInt32(read.GetOrdinal("dcMax"));
        McMin = read.GetInt32(read.GetOrdinal("mcMin"));
        McMax = read.GetInt32(read.GetOrdinal("mcMax"));
        ScMin = read.GetInt32(read.GetOrdinal("scMin"));
        ScMax = read.GetInt32(read.GetOrdinal("scMax"));
        Hp = read.GetInt32(read.GetOrdinal("hp"));
        Mp = read.GetInt32(read.GetOrdinal("mp"));
        Luck = read.GetInt32(read.GetOrdinal("luck"));
        Curse = read.GetInt32(read.GetOrdinal("curse"));
        Hit = read.GetInt32(read.GetOrdinal("hit"));
        Dex = read.GetInt32(read.GetOrdinal("dex"));
        MagicHit = read.GetInt32(read.GetOrdinal("magicHit"));
        MagicDex = read.GetInt32(read.GetOrdinal("magicDex"));
        PoisonDex = read.GetInt32(read.GetOrdinal("poisonDex"));
        HpRecover = read.GetInt32(read.GetOrdinal("hpRecover"));
        MpRecover = read.GetInt32(read.GetOrdinal("mpRecover"));
        MoveSpeed = read.GetInt32(read.GetOrdinal("moveSpeed"));
        AttSpeed = read.GetInt32(read.GetOrdinal("attSpeed"));
    }
}
