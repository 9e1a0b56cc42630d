/*
 * Holds one row with an id, a name, an equip place and a need value, filled by readFromReader from
 * the current reader row; that method also copies the id into the inherited infoID.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_highcritical : WWObject, IReadSql
{
    private Int32 id;
    private String name;
    private Int32 equipPlace;
    private int need;

    public Int32 Id
    {
        get { return id; }
        set { id = value; }
    }
    public String Name
    {
        get { return name; }
        set { name = value; }
    }
    public Int32 EquipPlace
    {
        get { return equipPlace; }
        set { equipPlace = value; }
    }
    public int Need
    {
        get { return need; }
        set { need = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        infoID = Id;
        // Name is taken from the childType column, not from a column called name, so the query
        // must supply childType.
        Name = read.GetString(read.GetOrdinal("childType"));
        equipPlace = read.GetInt32(read.GetOrdinal("equipPlace"));
        need = read.GetInt32(read.GetOrdinal("need"));
    }
}
