/*
 * Maps one row of a guide table onto typed fields. readFromReader pulls each column by name from a
 * SQLite reader. The properties then expose the stored values, including a picture name and
 * several integer card and guide settings.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using WW;

public class info_newbie : WWObject,IReadSql {
	private int id;
	private string name;
	private string newPic;
	private int arrowEventCard;
	private int arrowCard;
	private int openCard;
	private int picWord;
	private int guideType;

	public int Id {
		set{ id = value;}
		get{ return id;}
	}
	public string Name{
		set{ name = value;}
		get{ return name;}
	}
	public string NewPic{
		set{ newPic = value;}
		get{ return newPic;}
	}
	public int ArrowEventCard{
		set{ arrowEventCard = value;}
		get{ return arrowEventCard;}
	}
	public int ArrowCard{
		set{ arrowCard = value;}
		get{ return arrowCard;}
	}
	public int OpenCard{
		set{ openCard = value;}
		get{ return openCard;}
	}
	public int PicWord{
		set{ picWord = value;}
		get{ return picWord;}
	}
	public int GuideType{
		set{ guideType = value;}
		get{ return guideType;}
	}
	public void readFromReader(SqliteDataReader read)
	{
		id = read.GetInt32(read.GetOrdinal("id"));
		// Sets the inherited InfoID to the row id. The last two columns go through their property
		// setters, which store into the same private fields.
		InfoID = id;
		newPic = read.GetString(read.GetOrdinal("newPic"));
		name = read.GetString(read.GetOrdinal("name"));
		arrowEventCard = read.GetInt32(read.GetOrdinal("arrowEventCard"));
		arrowCard = read.GetInt32(read.GetOrdinal("arrowCard"));
		openCard = read.GetInt32(read.GetOrdinal("openCard"));
		PicWord = read.GetInt32(read.GetOrdinal("picWord"));
		GuideType = read.GetInt32(read.GetOrdinal("guideType"));
	}
}
