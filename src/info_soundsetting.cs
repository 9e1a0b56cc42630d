/*
 * Holds one sound table row read from SQLite by column name: an id plus position, need and clip
 * name strings, all exposed through plain get and set properties.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using WW ;

public class info_soundsetting : WWObject,IReadSql {
    private int id;
    private string position;
    private string need;
    private string clipName;
    public int Id {
        set{ id = value;}
        get{ return id;}
    }
    public string Position {
        set{ this.position = value;}
        get{ return position;}
    }
    public string Need
    {
        get { return need; }
        set { need = value; }
    }
    public string ClipName
    {
        get { return clipName; }
        set { clipName = value; }
    }

    public void readFromReader(SqliteDataReader read)
	{
        id = read.GetInt32(read.GetOrdinal("id"));
        infoID = id;
		// The column here is read as Position with a capital P, unlike the lowercase field name.
		position = read.GetString(read.GetOrdinal("Position"));
        clipName = read.GetString(read.GetOrdinal("clipName"));
        need = read.GetString(read.GetOrdinal("need")); 
	}
	
}
