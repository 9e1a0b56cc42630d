/*
 * Holds one event-card row. readFromReader copies the id, position, name, card id, count, training
 * id, map bubble text and camp columns by name, and mirrors id into the inherited InfoID. The
 * properties return these fields unchanged.
 */
using Mono.Data.Sqlite;

using WW;
using UnityEngine;
public class info_event_card : WWObject, IReadSql
{
    private int id;					//编号
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string name;				//事件名称
    public string Name
    {
        get { return name; }
        set { name = value; }
    }
    private string pos;
    public string Pos
    {
        get { return pos; }
        set { pos = value; }
    }

    private int cardId;					//卡片编号
    public int CardId
    {
        get { return cardId; }
        set { cardId = value; }
    }
    private int num;					//加卡数量
    public int Num
    {
        get { return num; }
        set { num = value; }
    }
    private int valueId;				//卡片培养ID
    public int ValueId
    {
        get { return valueId; }
        set { valueId = value; }
    }

    private int cardCamp;				//选择阵营
    public int CardCamp
    {
        get { return cardCamp; }
        set { cardCamp = value; }
    }

    //对话
    private string mapBubble;				//地图气泡
    public string MapBubble
    {
        get { return mapBubble; }
        set { mapBubble = value; }
    }

    private int initialArms;
    private string summonID;
    private int cardTime;

    public void readFromReader(SqliteDataReader read)
    {

        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        // Pos is kept as the raw string from the table and is not parsed here.
        pos = read.GetString(read.GetOrdinal("pos"));
        name = read.GetString(read.GetOrdinal("name"));
        cardId = read.GetInt32(read.GetOrdinal("cardId"));
        num = read.GetInt32(read.GetOrdinal("num"));
        valueId = read.GetInt32(read.GetOrdinal("valueId"));
        // The bubble text is stored as read, and it must be non-null in the table for GetString to
        // succeed.
        mapBubble = read.GetString(read.GetOrdinal("mapBubble"));
        cardCamp = read.GetInt32(read.GetOrdinal("cardCamp"));
    }

}
