/*
 * Holds one row with an id, a name, a magic id, a cost, a needed level, a str level, a player
 * level, a prop id and a job, filled by readFromReader from the current reader row. The id is also
 * copied into the inherited infoID. Cost is kept as text and parsed only when the Cost property is
 * read, so each read parses it again.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_magic_levelfour : WWObject, IReadSql
{
    private Int32 id;
    private string name;
    private Int32 magicId;
    private string cost;
    private Int32 needLevel;
    private Int32 strLevel;
    private Int32 playerLevel;
    private Int32 propId;

    private Int32 job;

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
    public Int32 MagicId
    {
        get { return magicId; }
        set { magicId = value; }
    }
    /// <summary>
    /// There is no setter, so cost can only be set by readFromReader, and the text in the cost
    /// column must use '#' between values to match this split.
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
    public Int32 StrLevel
    {
        get { return strLevel; }
        set { strLevel = value; }
    }
    public Int32 PlayerLevel
    {
        get { return playerLevel; }
        set { playerLevel = value; }
    }
    public Int32 PropId
    {
        get { return propId; }
        set { propId = value; }
    }
    public Int32 Job
    {
        get { return job; }
        set { job = value; }
    }
    /// <summary>
    /// Reads nine columns, each by name, so their order in the query does not matter.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        infoID = id;
        name = read.GetString(read.GetOrdinal("name"));
        magicId = read.GetInt32(read.GetOrdinal("magicId"));
        playerLevel = read.GetInt32(read.GetOrdinal("playerLevel"));
        needLevel = read.GetInt32(read.GetOrdinal("needLevel"));
        strLevel = read.GetInt32(read.GetOrdinal("strLevel"));
        cost = read.GetString(read.GetOrdinal("cost"));
        PropId = read.GetInt32(read.GetOrdinal("propId"));
        Job = read.GetInt32(read.GetOrdinal("job"));
    }
}
