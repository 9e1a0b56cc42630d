/*
 * Holds one row with an id, a name, a part and an index, filled by readFromReader from the current
 * reader row, which also copies the id into the inherited InfoID.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_reloading : WWObject, IReadSql
{
    private Int32 id;
    private string name;
    private Int32 part;
    private Int32 index;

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
    public Int32 Part
    {
        get { return part; }
        set { part = value; }
    }
    public Int32 Index
    {
        get { return index; }
        set { index = value; }
    }

    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = Id;
        Name = read.GetString(read.GetOrdinal("name"));
        Part = read.GetInt32(read.GetOrdinal("part"));
        // Part and Index are plain integers taken straight from their columns, with no range check
        // in this type.
        Index = read.GetInt32(read.GetOrdinal("index"));
    }
}
