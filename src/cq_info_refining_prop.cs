/*
 * Holds one row with an id, a name, a refiningProp value, cost text, a needed level, an upgrading
 * value and a probability. readFromReader copies the id into the inherited infoID and reads only
 * the id, childType and cost columns. The other properties keep their defaults unless they are set
 * through their setters.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;

public class cq_info_refining_prop : WWObject, IReadSql
{
    private Int32 id;
    private string name;
    private Int32 refiningProp;
    private string cost;
    private Int32 needLevel;
    private Int32 upgrading;
    private Int32 probability;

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
    public Int32 RefiningProp
    {
        get { return refiningProp; }
        set { refiningProp = value; }
    }
    public string Cost
    {
        get { return cost; }
        set { cost = value; }
    }
    public Int32 NeedLevel
    {
        get { return needLevel; }
        set { needLevel = value; }
    }
    public Int32 Upgrading
    {
        get { return upgrading; }
        set { upgrading = value; }
    }
    public Int32 Probability
    {
        get { return probability; }
        set { probability = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {
        Id = read.GetInt32(read.GetOrdinal("id"));
        infoID = Id;
        // Name comes from the childType column.
        name = read.GetString(read.GetOrdinal("childType"));
        // Cost stays as raw text here, unlike the types that expose it as an Int32 array.
        cost = read.GetString(read.GetOrdinal("cost"));
    }
}
