/*
 * Holds one SQLite row as a WWObject. readFromReader stores the columns and copies the id into the
 * inherited infoID. StrengthenId keeps its column as raw text and turns it into an int array only
 * when the property is read.
 */
using System;
using Mono.Data.Sqlite;
using WW;

public class cq_info_strengthen_base : WWObject, IReadSql
{
    private int id;
    private string name;
    private int type;
    private int equipPlace;
    private string strengthenId;
    public int Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }
    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            name = value;
        }
    }
    public int Type
    {
        get
        {
            return type;
        }

        set
        {
            type = value;
        }
    }
    public int EquipPlace
    {
        get
        {
            return equipPlace;
        }

        set
        {
            equipPlace = value;
        }
    }
    /// <summary>
    /// There is no setter, so this text can only come from readFromReader. Each read passes the
    /// stored string to UtilTools.splitInts with '|' as the separator.
    /// </summary>
    public int[] StrengthenId
    {
        get
        {
            return UtilTools.splitInts(strengthenId, '|');
        }
    }
    public void readFromReader(SqliteDataReader read)
    {
        this.Id = read.GetInt32(read.GetOrdinal("id"));
        infoID = this.Id;
        // This assignment and the two after it write the fields directly rather than through the
        // setters; the effect is the same.
        this.name = read.GetString(read.GetOrdinal("name"));
        this.type = read.GetInt32(read.GetOrdinal("type"));
        this.equipPlace = read.GetInt32(read.GetOrdinal("equipPlace"));
        this.strengthenId = read.GetString(read.GetOrdinal("strengthenId"));
    }// End readFromReader

}
// End class
