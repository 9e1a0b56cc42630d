/*
 * Holds one row with an id, a name, function text, a lunPan value and a pos value. readFromReader
 * fills these from the current reader row, and the id is also copied into the inherited InfoID.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_skillcon : WWObject, IReadSql
{

    private Int32 id;
    private string name;
    private string function;
    private Int32 lunPan;
    private Int32 pos;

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
    public string Function
    {
        get { return function; }
        set { function = value; }
    }
    public Int32 LunPan
    {
        get { return lunPan; }
        set { lunPan = value; }
    }
    public Int32 Pos
    {
        get { return pos; }
        set { pos = value; }
    }

    /// <summary>
    /// Reads only the id, name, lunPan and function columns, each by name, so Pos changes only
    /// through its setter.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = Id;
        Name = read.GetString(read.GetOrdinal("name"));
        LunPan = read.GetInt32(read.GetOrdinal("lunPan"));
        Function = read.GetString(read.GetOrdinal("function"));
    }
}
