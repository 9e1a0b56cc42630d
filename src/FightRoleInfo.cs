/*
 * Carries one fight participant's identity and display data, read from a server JSON object. The
 * constructor fills id, num, level, guild name, the player name from "nickName", the raw cardList
 * node, and the "robot" flag (stored in roleXingZhi). Every field also has a public setter.
 */
using UnityEngine;
using LitJson;
using QUAVIRA;

public class FightRoleInfo
{
	private int id;

	private int num;

	private int level;

	private int nextCard;

	private string guildName;

	private string playerName;

	private string guildIcon;

	private string jiangBeiNum;

	private JsonData cardList;

	private bool roleXingZhi;

	public int Id
	{
		get
		{
			return id;
		}
		set
		{
			id = value;
		}
	}

	public int Num
	{
		get
		{
			return num;
		}
		set
		{
			num = value;
		}
	}

	public int Level
	{
		get
		{
			return level;
		}
		set
		{
			level = value;
		}
	}

	public string GuildName
	{
		get
		{
			return guildName;
		}
		set
		{
			guildName = value;
		}
	}

	public string PlayerName
	{
		get
		{
			return playerName;
		}
		set
		{
			playerName = value;
		}
	}

	public string GuildIcon
	{
		get
		{
			return guildIcon;
		}
		set
		{
			guildIcon = value;
		}
	}

	public string JiangBeiNum
	{
		get
		{
			return jiangBeiNum;
		}
		set
		{
			jiangBeiNum = value;
		}
	}

	public JsonData CardList
	{
		get
		{
			return cardList;
		}
		set
		{
			cardList = value;
		}
	}

	public bool RoleXingZhi
	{
		get
		{
			return roleXingZhi;
		}
		set
		{
			roleXingZhi = value;
		}
	}

	/// <summary>
	/// guildIcon, jiangBeiNum and nextCard are not read here, so they keep their defaults until a
	/// setter assigns them.
	/// </summary>
	public FightRoleInfo(JsonData data)
	{
		id = UtilJson.getInt(data, "id");
		num = UtilJson.getInt(data, "num");
		level = UtilJson.getInt(data, "level");
		guildName = UtilJson.getStr(data, "guildName");
		playerName = UtilJson.getStr(data, "nickName");
		cardList = UtilJson.getData(data, "cardList");
		roleXingZhi = UtilJson.getBool(data, "robot");
		Log.log(roleXingZhi);
	}
}
