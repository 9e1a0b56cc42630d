/*
 * Holds one row with an id, a name and an equip place, filled by readFromReader from the current
 * reader row; that method also copies the id into the inherited infoID.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_critical : WWObject, IReadSql
{
    private Int32 id;
    private String name;
    private Int32 equipPlace;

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
    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
		infoID = Id;
        Name = read.GetString(read.GetOrdinal("name"));
        equipPlace = read.GetInt32(read.GetOrdinal("equipPlace"));
    }
}
