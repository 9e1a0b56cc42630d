/*
 * Holds one fight's state as plain get/set properties: fight id, server ip and port, the two
 * sides' role lists A and B with their result lists Resuta and Resutb, several integer codes, a
 * JSON object list and a scene id. Only getSceneMapStr has logic; it turns sceneId into a map name
 * and, as a side effect, sets the scene's ambient light.
 */
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using LitJson;
using UnityEngine;
using WW;

public class FightData
{
	public int FightID
	{
		get
		{
			return this.fightID;
		}
		set
		{
			this.fightID = value;
		}
	}

	public string Ip
	{
		get
		{
			return this.ip;
		}
		set
		{
			this.ip = value;
		}
	}

	public int Port
	{
		get
		{
			return this.port;
		}
		set
		{
			this.port = value;
		}
	}

	public int StatusInt
	{
		get
		{
			return this.statusInt;
		}
		set
		{
			this.statusInt = value;
		}
	}

	/// <summary>
	/// Roles of side A; both role lists start empty rather than null, but the setter stores
	/// whatever it is given, null included.
	/// </summary>
	public List<FightRoleInfo> A
	{
		get
		{
			return this.a;
		}
		set
		{
			this.a = value;
		}
	}

	public List<FightRoleInfo> B
	{
		get
		{
			return this.b;
		}
		set
		{
			this.b = value;
		}
	}

	public int FightType
	{
		get
		{
			return this.fightType;
		}
		set
		{
			this.fightType = value;
		}
	}

	public FightControlInfo FightControlInfo
	{
		get
		{
			return this.fightControlInfo;
		}
		set
		{
			this.fightControlInfo = value;
		}
	}

	public int MultiplyRecoveyPower
	{
		get
		{
			return this.multiplyRecoveyPower;
		}
		set
		{
			this.multiplyRecoveyPower = value;
		}
	}

	public int FightTypeInt
	{
		get
		{
			return this.fightTypeInt;
		}
		set
		{
			this.fightTypeInt = value;
		}
	}

	public int FightStatusInt
	{
		get
		{
			return this.fightStatusInt;
		}
		set
		{
			this.fightStatusInt = value;
		}
	}

	public int FightResultInt
	{
		get
		{
			return this.fightResultInt;
		}
		set
		{
			this.fightResultInt = value;
		}
	}

	public int FightMacthTypeInt
	{
		get
		{
			return this.fightMacthTypeInt;
		}
		set
		{
			this.fightMacthTypeInt = value;
		}
	}

	public JsonData ObjectList
	{
		get
		{
			return this.objectList;
		}
		set
		{
			this.objectList = value;
		}
	}

	public long JiaShiTime
	{
		get
		{
			return this.jiaShiTime;
		}
		set
		{
			this.jiaShiTime = value;
		}
	}

	public int SceneId
	{
		get
		{
			return this.sceneId;
		}
		set
		{
			this.sceneId = value;
		}
	}

	public List<FightRoleInfoResut> Resuta
	{
		get
		{
			return this.resuta;
		}
		set
		{
			this.resuta = value;
		}
	}

	public List<FightRoleInfoResut> Resutb
	{
		get
		{
			return this.resutb;
		}
		set
		{
			this.resutb = value;
		}
	}

	/// <summary>
	/// Picks the map to load: a story fight always gets map_9, otherwise the info_scene row for
	/// sceneId supplies MapName, and a sceneId with no row falls back to map_1.
	/// </summary>
	public string getSceneMapStr()
	{
		if (GameVariable.storyFight)
		{
			return "map_9";
		}
		info_scene tableByID = GameData.getInstance.getTableByID<info_scene>(TABLE_NAME.info_scene, this.sceneId);
		if (tableByID != null)
		{
			// Only this branch touches lighting, so ambient light keeps its previous value for
			// story fights and for a missing row.
			RenderSettings.ambientLight = tableByID.MapColor;
			return tableByID.MapName;
		}
		return "map_1";
	}

	private int fightID;

	private string ip;

	private int port;

	private int statusInt;

	private int role1;

	private int role2;

	private List<FightRoleInfo> a = new List<FightRoleInfo>();

	private List<FightRoleInfo> b = new List<FightRoleInfo>();

	private int multiplyRecoveyPower;

	private int fightTypeInt;

	private int fightStatusInt;

	private int fightResultInt;

	private int fightMacthTypeInt;

	private int sceneId;

	private JsonData objectList;

	private FightControlInfo fightControlInfo;

	private long jiaShiTime;

	private int fightType;

	private List<FightRoleInfoResut> resuta = new List<FightRoleInfoResut>();

	private List<FightRoleInfoResut> resutb = new List<FightRoleInfoResut>();
}
