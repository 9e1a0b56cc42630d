/*
 * A per-role fight result entry built from a JsonData object, exposing each field through a plain
 * get/set property.
 */
using LitJson;
using WW;

public class FightRoleInfoResut
{
	/// <summary>
	/// Reads ten of the eleven fields by key through UtilJson; the JSON keys match the field names
	/// exactly, macthLevel included.
	/// </summary>
	public FightRoleInfoResut(JsonData data)
	{
		this.cardStr = UtilJson.getStr(data, "cardStr");
		this.guildName = UtilJson.getStr(data, "guildName");
		this.nickName = UtilJson.getStr(data, "nickName");
		this.id = UtilJson.getInt(data, "id");
		this.level = UtilJson.getInt(data, "level");
		this.macthLevel = UtilJson.getInt(data, "macthLevel");
		this.num = UtilJson.getInt(data, "num");
		this.otherType = UtilJson.getInt(data, "otherType");
		this.rankSection = UtilJson.getInt(data, "rankSection");
		this.robot = UtilJson.getBool(data, "robot");
	}

	/// <summary>
	/// cardStr is kept as the raw string from the JSON; nothing here parses it.
	/// </summary>
	public string CardStr
	{
		get
		{
			return this.cardStr;
		}
		set
		{
			this.cardStr = value;
		}
	}

	public int Id
	{
		get
		{
			return this.id;
		}
		set
		{
			this.id = value;
		}
	}

	public int Level
	{
		get
		{
			return this.level;
		}
		set
		{
			this.level = value;
		}
	}

	public int MacthLevel
	{
		get
		{
			return this.macthLevel;
		}
		set
		{
			this.macthLevel = value;
		}
	}

	public int Num
	{
		get
		{
			return this.num;
		}
		set
		{
			this.num = value;
		}
	}

	public int OtherType
	{
		get
		{
			return this.otherType;
		}
		set
		{
			this.otherType = value;
		}
	}

	public int RankSection
	{
		get
		{
			return this.rankSection;
		}
		set
		{
			this.rankSection = value;
		}
	}

	/// <summary>
	/// The constructor never reads rankWaitTime, so it stays 0 until a caller sets it.
	/// </summary>
	public int RankWaitTime
	{
		get
		{
			return this.rankWaitTime;
		}
		set
		{
			this.rankWaitTime = value;
		}
	}

	public bool Robot
	{
		get
		{
			return this.robot;
		}
		set
		{
			this.robot = value;
		}
	}

	public string GuildName
	{
		get
		{
			return this.guildName;
		}
		set
		{
			this.guildName = value;
		}
	}

	public string NickName
	{
		get
		{
			return this.nickName;
		}
		set
		{
			this.nickName = value;
		}
	}

	private string cardStr;

	private string guildName;

	private string nickName;

	private int id;

	private int level;

	private int macthLevel;

	private int num;

	private int otherType;

	private int rankSection;

	private int rankWaitTime;

	private bool robot;
}
