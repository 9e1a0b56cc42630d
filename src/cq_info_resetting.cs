/*
 * Holds one row with an id, a stdMode, limitLevel text and cost text, filled by readFromReader
 * from the current reader row, which also copies the id into the inherited infoID.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_resetting : WWObject, IReadSql
{
    private Int32 id;
    private Int32 stdMode;
    private string limitLevel;
    private string cost;

    public Int32 Id
    {
        get { return id; }
        set { id = value; }
    }
    public Int32 StdMode
    {
        get { return stdMode; }
        set { stdMode = value; }
    }
    public string LimitLevel
    {
        get { return limitLevel; }
        set { limitLevel = value; }
    }
    public string Cost
    {
        get { return cost; }
        set { cost = value; }
    }

    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        infoID = Id;
        stdMode = read.GetInt32(read.GetOrdinal("stdMode"));
        // limitLevel and cost are read with GetString and kept unparsed, because this type does
        // not split them.
        limitLevel = read.GetString(read.GetOrdinal("limitLevel"));
        cost = read.GetString(read.GetOrdinal("cost"));
    }
}
