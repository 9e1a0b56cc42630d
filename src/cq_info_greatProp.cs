/*
 * Holds one row with an id, an integer type and a propType string, filled by readFromReader from
 * the current reader row. The id is also copied into the inherited infoID, and propType is stored
 * as raw text without parsing.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;


public class cq_info_greatProp : WWObject, IReadSql
{
    private Int32 id;
    private Int32 type;
    private String propType;

    public Int32 Id
    {
        get { return id; }
        set { id = value; }
    }

    public Int32 Type
    {
        get { return type; }
        set { type = value; }
    }

    public String PropType
    {
        get { return propType; }
        set { propType = value; }
    }

    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        infoID = id;
        type = read.GetInt32(read.GetOrdinal("type"));
        propType = read.GetString(read.GetOrdinal("propType"));
    }


}
