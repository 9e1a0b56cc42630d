/*
 * Holds one row with an id, a name, a map id, a position and an angle, plus dialogue, function,
 * model and event id text. readFromReader copies these columns from the current reader row and
 * copies the id into the inherited InfoID. Position and angle are stored as '|'-separated text and
 * are turned into UnityEngine Vector3 values only when Poison or Angle is read.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using WW;
using UnityEngine;

public class cq_info_npc : WWObject, IReadSql
{
    private Int32 id;
    private string name;
    private Int32 mapId;
    private string poison;
    private string angle;
    private string dialogue;
    private string function;
    private string model;
    private string eventId;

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
    /// <summary>
    /// This property is read-only, and the text is parsed again on each access through
    /// UtilTools.splitVector3Ver with '|' as separator, so the poison column text must use '|'
    /// between its components.
    /// </summary>
    public Vector3 Poison
    {
        get { return UtilTools.splitVector3Ver(poison, '|', StringSplitOptions.RemoveEmptyEntries); }
    }
    public Int32 MapId
    {
        get { return mapId; }
        set { mapId = value; }
    }
    public string Dialogue
    {
        get { return dialogue; }
        set { dialogue = value; }
    }
    public string Function
    {
        get { return function; }
        set { function = value; }
    }
    public string Model
    {
        get { return model; }
        set { model = value; }
    }
    /// <summary>
    /// Parsed the same way as Poison, but from the angle column, on every access.
    /// </summary>
    public Vector3 Angle
    {
        get { return UtilTools.splitVector3Ver(angle, '|', StringSplitOptions.RemoveEmptyEntries); }
    }
    public string EventId
    {
        get { return eventId; }
        set { eventId = value; }
    }

    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        name = read.GetString(read.GetOrdinal("name"));
        mapId = read.GetInt32(read.GetOrdinal("mapId"));
        function = read.GetString(read.GetOrdinal("function"));
        poison = read.GetString(read.GetOrdinal("poison"));
        model = read.GetString(read.GetOrdinal("model"));
        dialogue = read.GetString(read.GetOrdinal("dialogue"));
        eventId = read.GetString(read.GetOrdinal("eventId"));
        angle = read.GetString(read.GetOrdinal("angle"));
    }
}
