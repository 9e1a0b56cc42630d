/*
 * Row model for arena data loaded from SQLite. readFromReader fills every property from one row by
 * column name and copies Id into the inherited infoID, as the other info classes here also do.
 */
using UnityEngine;
using Mono.Data.Sqlite;

namespace WW
{
public class info_arena:WWObject,IReadSql
{
    private int id;
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string name;
    public string Name
    { 
        get { return name;}
        set { name = value; }
    }
    private int nameID;
    public int NameID
    {
        get { return nameID; }
        set { nameID = value; }
    }
    private string pic;
    public string Pic
    {
        get { return pic; }
        set { pic = value; }
    }
    private int boxID;
    public int BoxID
    {
        get { return boxID; }
        set { boxID = value; }
    }
    private string specialBoxID;
    public string SpecialBoxID
    {
        get { return specialBoxID; }
        set { specialBoxID = value; }
    }
    private int boxDropRound;
    public int BoxDropRound
    {
        get { return boxDropRound; }
        set { boxDropRound = value; }
    }
    private int sceneID;
    public int SceneID
    {
        get { return sceneID; }
        set { sceneID = value; }
    }

    private int goldPrice;
    public int GoldPrice
    {
        get { return goldPrice; }
        set { goldPrice = value; }
    }
    private int goldPriceLimit;
    public int GoldPriceLimit
    {
        get { return goldPriceLimit; }
        set { goldPriceLimit = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {
        // These writes go through the property setters, which only assign the backing fields. The
        // result therefore matches the direct field writes used in the other info classes.
        Id = read.GetInt32(read.GetOrdinal("id"));
        this.infoID = Id;
        Name = read.GetString(read.GetOrdinal("name"));
        NameID = read.GetInt32(read.GetOrdinal("nameID"));
        Pic = read.GetString(read.GetOrdinal("pic"));
        BoxID = read.GetInt32(read.GetOrdinal("boxID"));
        // boxID is read as an integer, while specialBoxID is kept as a raw string that nothing
        // here splits or converts.
        SpecialBoxID = read.GetString(read.GetOrdinal("specialBoxID"));
        BoxDropRound = read.GetInt32(read.GetOrdinal("boxDropRound"));
        SceneID = read.GetInt32(read.GetOrdinal("sceneID"));
        GoldPrice = read.GetInt32(read.GetOrdinal("goldPrice"));
        GoldPriceLimit = read.GetInt32(read.GetOrdinal("goldPriceLimit"));
    }
}
}
