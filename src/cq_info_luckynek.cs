/*
 * Holds one row with an id, a name, an equip place, a cost list, a needed level and a strRate
 * value, filled by readFromReader from the current reader row. Cost is stored as raw text and is
 * only turned into integers when the Cost property is read.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_luckynek : WWObject, IReadSql
{
    private Int32 id;
    private string name;
    private Int32 equipPlace;
    private string cost;
    private Int32 needLevel;
    private Int32 strRate;
    

    public Int32 Id
    {
        get { return id; }
        set { id = value; }
    }
    public string Name
    {
        get { return name; }
        set { name = value; }
    }
    public Int32 EquipPlace
    {
        get { return equipPlace; }
        set { equipPlace = value; }
    }
    /// <summary>
    /// This property is read-only. On every access the cost text is passed to UtilTools.splitInts
    /// with '#' as separator and RemoveEmptyEntries, so text like "5#10" is handed over to be split
    /// into the pieces 5 and 10.
    /// </summary>
    public Int32[] Cost
    {
        get { return UtilTools.splitInts(cost, '#', StringSplitOptions.RemoveEmptyEntries); }
    }
    public Int32 NeedLevel
    {
        get { return needLevel; }
        set { needLevel = value; }
    }
    public Int32 StrRate
    {
        get { return strRate; }
        set { strRate = value; }
    }

    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        infoID = Id;
        // Name comes from the childType column.
        name = read.GetString(read.GetOrdinal("childType"));
        equipPlace = read.GetInt32(read.GetOrdinal("equipPlace"));
        cost = read.GetString(read.GetOrdinal("cost"));
        needLevel = read.GetInt32(read.GetOrdinal("needLevel"));
        strRate = read.GetInt32(read.GetOrdinal("strRate"));
    }
}
