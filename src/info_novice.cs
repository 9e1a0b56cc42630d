/*
 * Represents one tutorial step row from a SQLite table, grouped by groupID. It carries integer
 * settings, strings for script, camera, button, tips and scene, and three coordinate sets.
 * readFromReader fills every field by column name. Integers and strings come straight from the
 * reader, while the three position columns are '|'-separated text that UtilTools converts to
 * TypeValueFloat. The properties then give read and write access to each stored value.
 */
using System;
using UnityEngine;
using Mono.Data.Sqlite;
using WW ;
public class info_novice : WWObject,IReadSql{
	private int id;
	private string name;
	private int groupID;
	private int type;
	private int condition;
	private int operation;
	private string script;
	private int scriptPara;
	private string camera;
	private string button;
	private int dialogueID;
	private string tips;
	private string scene;
	private int isStartConnect;
	private int isConnect;
	/// <summary>
	/// Coordinate values are kept as TypeValueFloat, parsed from '|'-separated text, rather than as
	/// Vector3.
	/// </summary>
	private TypeValueFloat position;
    private int isClientFinish;
    private int mainCameraPosition;
	private int isOnPress;
	private int isChangeOnClick;
	private TypeValueFloat handPosition;
	private int handRotate;
    private int bubbleWord;

    private int cardId;
    private int effectId;
    private TypeValueFloat effectPosition;

	/// <summary>
	/// Every property is a plain pass-through to its field, so setting one changes only this
	/// in-memory row.
	/// </summary>
	public int Id {
		set{ id = value;}
		get{ return id;}
	}
    public string Name {
        set { name = value; }
        get { return name; }
    }
    public int GroupID {
        set { groupID = value; }
        get { return groupID; }
    }
	public int Type {
		set{ type = value;}
		get{ return type;}
	}
	public int Condition {
		set{ condition = value;}
		get{ return condition;}
	}
	public int Operation {
		set{ operation = value;}
		get{ return operation;}
	}
	public string Script {
		set{ script = value;}
		get{ return script;}
	}
	public int ScriptPara {
		set{ scriptPara = value;}
		get{ return scriptPara;}
        }
	public string Camera {
		set{ camera = value;}
		get{ return camera;}
        }
	public string Button {
		set{ button = value;}
		get{ return button;}
        }
	public int DialogueID {
		set{ dialogueID = value;}
		get{ return dialogueID;}
        }
	public string Tips {
		set{ tips = value;}
		get{ return tips;}
        }
	public string Scene {
		set{ scene = value;}
		get{ return scene;}
        }
	public int IsStartConnect {
		set{ isStartConnect = value;}
		get{ return isStartConnect;}
        }
	public int IsConnect {
		set{ isConnect = value;}
		get{ return isConnect;}
        }
	public int IsClientFinish {
		set{ isClientFinish = value;}
		get{ return isClientFinish;}
	}
	public int MainCameraPosition {
		set{ mainCameraPosition = value;}
		get{ return mainCameraPosition;}
	}
	public int IsOnPress {
		set{ isOnPress = value;}
		get{ return isOnPress;}
	}
	public int IsChangeOnClick {
		set{ isChangeOnClick = value;}
		get{ return isChangeOnClick;}
	}
	public int HandRotate {
		set{ handRotate = value;}
		get{ return handRotate;}
	}
    public int BubbleWord
    {
        set { bubbleWord = value; }
        get { return bubbleWord; }
    }
    public int CardId
    {
        set { cardId = value; }
        get { return cardId; }
    }
    public int EffectId
    {
        set { effectId = value; }
        get { return effectId; }
    }
    public TypeValueFloat Position
    {
        set { position = value; }
        get { return position; }
    }
    public TypeValueFloat HandPosition
    {
        set { handPosition = value; }
        get { return handPosition; }
    }
    public TypeValueFloat EffectPosition
    {
        set { effectPosition = value; }
        get { return effectPosition; }
    }
	public void readFromReader(SqliteDataReader read)
	{
		// Id and infoID are both read from the id column, so the row id and the inherited id
		// always match.
		Id = read.GetInt32(read.GetOrdinal("id"));
		infoID = read.GetInt32(read.GetOrdinal("id"));
		Name = read.GetString(read.GetOrdinal("name"));
		groupID = read.GetInt32(read.GetOrdinal("groupID"));
		type = read.GetInt32(read.GetOrdinal("type"));
		condition = read.GetInt32(read.GetOrdinal("condition"));
		operation = read.GetInt32(read.GetOrdinal("operation"));
		script = read.GetString(read.GetOrdinal("script"));
		// type is read a second time, through the Type property. Both reads use the same column,
		// so the field ends with the value it already had.
		Type = read.GetInt32(read.GetOrdinal("type"));
		scriptPara = read.GetInt32(read.GetOrdinal("scriptPara"));
		camera = read.GetString(read.GetOrdinal("camera"));
		button = read.GetString(read.GetOrdinal("button"));
		dialogueID = read.GetInt32(read.GetOrdinal("dialogueID"));
		tips = read.GetString(read.GetOrdinal("tips"));
		scene = read.GetString(read.GetOrdinal("scene"));
		isStartConnect = read.GetInt32(read.GetOrdinal("isStartConnect"));
		isConnect = read.GetInt32(read.GetOrdinal("isConnect"));
        // Flag-style columns such as isConnect and isClientFinish are kept as raw integers, and
        // nothing here limits them to 0 or 1.
        isClientFinish = read.GetInt32(read.GetOrdinal("isClientFinish"));
        mainCameraPosition = read.GetInt32(read.GetOrdinal("mainCameraPosition"));
		isOnPress = read.GetInt32(read.GetOrdinal("isOnPress"));
		isChangeOnClick = read.GetInt32(read.GetOrdinal("isChangeOnClick"));
		handRotate = read.GetInt32(read.GetOrdinal("handRotate"));
        bubbleWord = read.GetInt32(read.GetOrdinal("bubbleWord"));
        cardId = read.GetInt32(read.GetOrdinal("cardId"));
        effectId = read.GetInt32(read.GetOrdinal("effectId"));

        // The three coordinate columns are split on '|' by UtilTools.splitTypeValueFloatSingle.
        // Each column is looked up by name, so all three must exist in the table.
        effectPosition = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("effectPosition")), '|');
        position = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("position")), '|');
        handPosition = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("handPosition")), '|');
	}
	
}
