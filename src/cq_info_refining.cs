/*
 * Holds one row with an id, a name, an equip place and refining types, filled by readFromReader
 * from the current reader row, which also copies the id into the inherited infoID.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_refining : WWObject, IReadSql
{
    private Int32 id;
    private string name;
    private Int32 equipPlace;
    private string refiningType;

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
    /// This property is read-only, and the stored text is split on '|' into integers through
    /// UtilTools.splitInts each time it is read.
    /// </summary>
    public Int32[] RefiningType
    {
        get { return UtilTools.splitInts(refiningType, '|', StringSplitOptions.RemoveEmptyEntries); }
    }
    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        infoID = Id;
        Name = read.GetString(read.GetOrdinal("name"));
        equipPlace = read.GetInt32(read.GetOrdinal("equipPlace"));
        refiningType = read.GetString(read.GetOrdinal("refiningType"));
    }
}
