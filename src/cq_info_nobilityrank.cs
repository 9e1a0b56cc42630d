/*
 * Holds one row with an id, a rank number, a name and the prop and desc text, filled by
 * readFromReader from the current reader row; that method also copies the id into the inherited
 * InfoID.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_nobilityrank : WWObject, IReadSql
{
    private Int32 id;
    private Int32 rank;
    private string name;
    private string prop;
    private string desc;

    public Int32 Id
    {
        get { return id; }
        set { id = value; }
    }
    public Int32 Rank
    {
        get { return rank; }
        set { rank = value; }
    }
    public string Name
    {
        get { return name; }
        set { name = value; }
    }
    public string Prop
    {
        get { return prop; }
        set { prop = value; }
    }
    public string Desc
    {
        get { return desc; }
        set { desc = value; }
    }

    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        rank = read.GetInt32(read.GetOrdinal("rank"));
        name = read.GetString(read.GetOrdinal("name"));
        // Prop is kept as raw text, and nothing in this type parses it.
        prop = read.GetString(read.GetOrdinal("prop"));
        desc = read.GetString(read.GetOrdinal("desc"));
    }
}
