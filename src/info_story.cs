/*
 * Represents one story stage row loaded from SQLite. It holds names and descriptions with their
 * text ids; open, win, lose and star condition strings; prices and rewards; chapter and next-story
 * links; and map and camera settings. readFromReader copies every column into a private field by
 * name. Most properties return the stored value as it is. EventId, DefaultCard and the two
 * coordinate getters instead parse their '|'-separated strings each time they are read, so callers
 * get a fresh list or vector on every access, and bad text fails only when that getter runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using WW ;

public class info_story : WW.WWObject,IReadSql {
    private int id;
    private string storyName;
    private int storyNameId;
    private string storyDesc;
    private int storyDescId;
    /// <summary>
    /// These condition and limit values are kept as raw strings, and this class does not parse
    /// them.
    /// </summary>
    private String openCondition;
    private String openValue;
    private String cardLimit;
    private int timeStr;
    private String mapStr;
    private int cameraStr;
    private String eventId;
    private string starCondition;
    private string winCondition;
    private string loseCondition;
    private string defaultCard;
    private string price1;//第一次价格
    private string price2;//第二次价格
    private string price3;//第三次价格
    private string firstPrice;
    private int attenuation;
    private int attenuationValue;
    private int storyType;
    private int nextStoryID;
    private int chapterID;//主标题对应的章节
    private string storyPic;//每一个故事的图片
    private string previewGoods;
    private string starConditionId;
    private string coordinateOff;
    private int bossId;
    private int roleExp;
    private int cardExp;
    private int isReverse;
    public int Id
    {
        set { id = value;}
        get { return id; }
    }
    public string StoryName{
        set{ storyName = value;}
        get{ return storyName; }
    }
    public String OpenCondition{
        set{ openCondition = value;}
        get{ return openCondition; }
	}
	public String OpenValue{
        set{ openValue = value;}
        get{ return openValue; }
	}
	public String CardLimit{
        set{ cardLimit = value;}
        get{ return cardLimit; }
	}
	/// <summary>
	/// Splits eventId on '|' and converts each part with Convert.ToInt32, so "3|7|12" gives [3, 7,
	/// 12]. An empty cell splits into one empty part, which Convert.ToInt32 rejects with a
	/// FormatException.
	/// </summary>
	public List<int> EventId{
        get {
            string[] all_event = eventId.Split('|');
            List<int> list = new List<int>();
            for (int i = 0; i < all_event.Length;i++ ) {
                list.Add(Convert.ToInt32(all_event[i]));
            }
            return list;
        }
	}
	public string StarCondition{
        set{ starCondition = value;}
        get{ return starCondition; }
        }
	public string WinCondition{
        set{ winCondition = value;}
        get{ return winCondition; }
        }
	public string LoseCondition{
        set{ loseCondition = value;}
        get{ return loseCondition; }
        }
	/// <summary>
	/// Returns the '|'-separated parts as strings in their original order. An empty defaultCard
	/// gives a list holding one empty string, not an empty list.
	/// </summary>
	public List<string> DefaultCard{
		get { 
			List<string> list = new List<string>();
			string[] defaultcard = defaultCard.Split('|');
			for (int i = 0; i < defaultcard.Length; i++) {
				list.Add(defaultcard[i]);
			}
			return list;
		}
	}
    public int StoryNameId
    {
        set { storyNameId = value; }
        get { return storyNameId; }
    }
    public string StoryDesc
    {
        set { storyDesc = value; }
        get { return storyDesc; }
    }
    public int StoryDescId
    {
        set { storyDescId = value; }
        get { return storyDescId; }
    }
    public int TimeStr
    {
        get { return timeStr; }
        set { timeStr = value; }
    }
    public string MapStr{
		get { return mapStr; }
		set { mapStr = value; }
	}
	public int CameraStr{
		get { return cameraStr; }
		set { cameraStr = value; }
	}
    public int StoryType
    {
        get { return storyType; }
        set { storyType = value; }
    }
    public int NextStoryID
    {
        get { return nextStoryID; }
        set { nextStoryID = value; }
    }
    public int ChapterID
    {
        get { return chapterID; }
        set { chapterID = value; }
    }
    public string StoryPic
    {
        get { return storyPic; }
        set { storyPic = value;}
    }
    public string PreviewGoods
    {
        get { return previewGoods; }
        set { previewGoods = value; }
    }
    public string StarConditionId
    {
        get { return starConditionId; }
        set { starConditionId = value;}
    }
    /// <summary>
    /// Reads the first part as x and the second as z, with y set to 0, so "2.5|-4" gives (2.5, 0,
    /// -4). Convert.ToSingle follows the current culture, and a cell with fewer than two parts
    /// makes the array index fail.
    /// </summary>
    public Vector3 CoordinateOff
    {
        get
        {
            string[] off = coordinateOff.Split('|');
            return new Vector3(Convert.ToSingle(off[0]),0,Convert.ToSingle(off[1]));
        }
    }
	/// <summary>
	/// Uses the same parse with both components negated, so "2.5|-4" gives (-2.5, 0, 4), the
	/// opposite offset of CoordinateOff.
	/// </summary>
	public Vector3 FUCoordinateOff
	{
		get
		{
			string[] off = coordinateOff.Split('|');
			return new Vector3(-Convert.ToSingle(off[0]),0,-Convert.ToSingle(off[1]));
		}
	}
    public string FirstPrice
    {
        get { return firstPrice; }
        set { firstPrice = value; }
    }
    public int BossId
    {
        get { return bossId; }
        set { bossId = value; }
    }

    public int RoleExp
    {
        get { return roleExp; }
        set { roleExp = value; }
    }

    public int CardExp
    {
        get { return cardExp; }
        set { cardExp = value; }
    }
    /// <summary>
    /// Price1 to Price3 hold their prices as unparsed strings, and FirstPrice is read from a
    /// separate column.
    /// </summary>
    public string Price1
    {
        get
        {
            return price1;
        }
        set
        {
            price1 = value;
        }
    }
    public string Price2
    {
        get
        {
            return price2;
        }
        set
        {
            price2 = value;
        }
    }
    public string Price3
    {
        get
        {
            return price3;
        }
        set
        {
            price3 = value;
        }
    }
    /// <summary>
    /// isReverse is an integer column exposed as it is, not converted to bool.
    /// </summary>
    public int IsReverse
    {
        get { return isReverse;}
        set { isReverse = value; }
    }
    public void readFromReader(SqliteDataReader read)
	{
        // Id is copied into the inherited InfoID, then every column is read by name. The column
        // order of the table does not matter, but each named column must be present.
        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        storyName = read.GetString(read.GetOrdinal("storyName"));
        storyDesc = read.GetString(read.GetOrdinal("storyDesc"));
        storyDescId = read.GetInt32(read.GetOrdinal("storyDescId"));
        storyNameId = read.GetInt32(read.GetOrdinal("storyNameId"));
		openCondition = read.GetString(read.GetOrdinal("openCondition"));
		openValue = read.GetString(read.GetOrdinal("openValue"));
		cardLimit = read.GetString(read.GetOrdinal("cardLimit"));
		timeStr = read.GetInt32(read.GetOrdinal("timeStr"));
		mapStr = read.GetString(read.GetOrdinal("mapStr"));
		cameraStr = read.GetInt32(read.GetOrdinal("cameraStr"));
		eventId = read.GetString(read.GetOrdinal("eventId"));
        winCondition = read.GetString(read.GetOrdinal("winCondition"));
		starCondition = read.GetString(read.GetOrdinal("starCondition"));
		loseCondition = read.GetString(read.GetOrdinal("loseCondition"));
        defaultCard = read.GetString(read.GetOrdinal("defaultCard"));
		// firstPrice is stored through its property setter, which writes the same field a direct
		// assignment would.
		FirstPrice = read.GetString(read.GetOrdinal("firstPrice"));
		attenuation = read.GetInt32(read.GetOrdinal("attenuation"));
        attenuationValue = read.GetInt32(read.GetOrdinal("attenuationValue"));
        storyType = read.GetInt32(read.GetOrdinal("storyType"));
        nextStoryID = read.GetInt32(read.GetOrdinal("nextStoryID"));
        chapterID = read.GetInt32(read.GetOrdinal("chapterID"));
        storyPic = read.GetString(read.GetOrdinal("storyPic"));
        previewGoods = read.GetString(read.GetOrdinal("previewGoods"));
        starConditionId = read.GetString(read.GetOrdinal("starConditionId"));
        // coordinateOff is stored unparsed here, so its format is checked only when CoordinateOff
        // or FUCoordinateOff is read.
        coordinateOff = read.GetString(read.GetOrdinal("coordinateOff"));
        bossId = read.GetInt32(read.GetOrdinal("bossId"));
        roleExp = read.GetInt32(read.GetOrdinal("roleExp"));
        cardExp = read.GetInt32(read.GetOrdinal("cardExp"));
        isReverse = read.GetInt32(read.GetOrdinal("isReverse"));
        price1 = read.GetString(read.GetOrdinal("price1"));
        price2 = read.GetString(read.GetOrdinal("price2"));
        price3 = read.GetString(read.GetOrdinal("price3"));
    }
}
