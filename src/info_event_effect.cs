/*
 * Holds one event-effect row. readFromReader copies the event name, result, position string,
 * effect id, value and test property columns by name into their fields and mirrors id into the
 * inherited InfoID.
 */
using Mono.Data.Sqlite;

using WW;
public class info_event_effect : WWObject, IReadSql
{
    private int id;
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string eventName;
    public string EventName
    {
        get { return eventName; }
        set { eventName = value; }
    }
    private string effectPos;
    public string EffectPos
    {
        get { return effectPos; }
        set { effectPos = value; }
    }
    private int effectResult;
    public int EffectResult
    {
        get { return effectResult; }
        set { effectResult = value; }
    }
    private int effectId;						//播放的特效id
    public int EffectId
    {
        get { return effectId; }
        set { effectId = value; }
    }
    private int effectValue;					//影响的值
    public int EffectValue
    {
        get { return effectValue; }
        set { effectValue = value; }
    }
    private int prop;					//测试属性 
    public int Prop
    {
        get { return prop; }
        set { prop = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {

        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        eventName = read.GetString(read.GetOrdinal("eventName"));
        effectResult = read.GetInt32(read.GetOrdinal("effectResult"));
        // effectPos stays an unparsed string; any splitting is up to the code that reads it.
        effectPos = read.GetString(read.GetOrdinal("effectPos"));
        effectId = read.GetInt32(read.GetOrdinal("effectId"));
        effectValue = read.GetInt32(read.GetOrdinal("effectValue"));
        prop = read.GetInt32(read.GetOrdinal("prop"));
    }
}
