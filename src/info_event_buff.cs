/*
 * Holds one event-buff row. readFromReader copies the id, event name, buff id and camp columns by
 * name into their fields and mirrors id into the inherited InfoID.
 */
using Mono.Data.Sqlite;

using WW;
public class info_event_buff : WWObject, IReadSql
{
    private int id;					//编号
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string eventName;				//事件名称
    public string EventName
    {
        get { return eventName; }
        set { eventName = value; }
    }
    private int buffId;					//影响被动技能
    public int BuffId
    {
        get { return buffId; }
        set { buffId = value; }
    }
    private int camp;					//选择阵营
    public int Camp
    {
        get { return camp; }
        set { camp = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {

        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        eventName = read.GetString(read.GetOrdinal("eventName"));
        buffId = read.GetInt32(read.GetOrdinal("buffId"));
        camp = read.GetInt32(read.GetOrdinal("camp"));
    }

}
