/*
 * Holds one row with an id, a name, a map info id, a bassId, equipInfo text, a telid, a type, a
 * sort key, mapPic text, an active id and a description. readFromReader fills these from the
 * current reader row and copies the id into the inherited infoID. The static Compare decides the
 * order of two rows by their Sort values alone.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_ordbrumap : WWObject, IReadSql
{
    private Int32 id;
    private string name;
    private Int32 mapInfoId;
    private Int32 bassId;
    private string equipInfo;
    private Int32 telid;
    private Int32 type;
    private Int32 sort;
    private string mapPic;
    private Int32 activeId;
    private string des;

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
    public Int32 MapInfoId
    {
        get { return mapInfoId; }
        set { mapInfoId = value; }
    }
    public Int32 BassId
    {
        get { return bassId; }
        set { bassId = value; }
    }
    public string EquipInfo
    {
        get { return equipInfo; }
        set { equipInfo = value; }
    }
    public Int32 Telid
    {
        get { return telid; }
        set { telid = value; }
    }
    public Int32 Type
    {
        get { return type; }
        set { type = value; }
    }
    public Int32 Sort
    {
        get { return sort; }
        set { sort = value; }
    }
    public string MapPic
    {
        get { return mapPic; }
        set { mapPic = value; }
    }
    public Int32 ActiveId
    {
        get { return activeId; }
        set { activeId = value; }
    }
    public string Des
    {
        get { return des; }
        set { des = value; }
    }
    
    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        infoID = Id;
        Name = read.GetString(read.GetOrdinal("name"));
        MapInfoId = read.GetInt32(read.GetOrdinal("mapInfoId"));
        BassId = read.GetInt32(read.GetOrdinal("bassId"));
        EquipInfo = read.GetString(read.GetOrdinal("equipInfo"));
        Telid = read.GetInt32(read.GetOrdinal("telid"));
        Type = read.GetInt32(read.GetOrdinal("type"));
        Sort = read.GetInt32(read.GetOrdinal("sort"));
        // Writing the fields mapPic and activeId directly has the same effect as calling their
        // setters, because the setters only assign.
        mapPic = read.GetString(read.GetOrdinal("mapPic"));
        activeId = read.GetInt32(read.GetOrdinal("activeId"));
        Des = read.GetString(read.GetOrdinal("des"));
    }

    /// <summary>
    /// Returns true only when s1.Sort is strictly greater than s2.Sort. With Sort values 3 and 2 it
    /// returns true, and with 2 and 2 or 2 and 3 it returns false. It returns a bool rather than
    /// the int a Comparison&lt;T&gt; needs, so it cannot be passed to List.Sort as it stands.
    /// </summary>
    public static bool Compare(cq_info_ordbrumap s1, cq_info_ordbrumap s2)
    {
        if (s1.Sort > s2.Sort)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
