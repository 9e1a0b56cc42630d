/*
 * Startup component that reads the server list and selected index from DBsystemsetting, builds the
 * main HTTP endpoint and registers it with UtilConnection. It also offers later socket connections
 * to either a list entry or an explicit address. State lives in static fields, so Awake must have
 * run ConnecOnEnable to fill serverList before Connection or httpConnection are called. Audio
 * switches come from PlayerPrefs in ONStart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WW;

public class GameLoadInitial : MonoBehaviour
{
	public static string serverUrl;

	[HideInInspector]
	public static bool isLog;

	[HideInInspector]
	public static bool isShowLog;

	public static bool isOpenMd5;

	public static string testPingServerUrl;

	public static string[] allServer;

	[HideInInspector]
	public static string newServerIp;

	[HideInInspector]
	public static int newServerPort;

	[HideInInspector]
	public static int serverInt;

	private static string[] serverList;

	/// <summary>
	/// Server records keyed by id; ConSocketNew reads the entry for lastServerId.
	/// </summary>
	public static Dictionary<int, ServerData> serverDic;

	public static bool isConnet;

	[HideInInspector]
	public static string version;

	private DownloadItem m_item;

	public static string gameServerUrl;

	public static int lastServerId;

	private string testScrUrl = "http://www.game-server.example/db/cqLocalInfo.byte";

	private int yinyue;

	private int yinxiao;

	static GameLoadInitial()
	{
		GameLoadInitial.serverUrl = "";
		GameLoadInitial.isLog = true;
		GameLoadInitial.isShowLog = false;
		GameLoadInitial.isOpenMd5 = false;
		GameLoadInitial.serverDic = new Dictionary<int, ServerData>();
	}

	public GameLoadInitial()
	{
	}

	private void Awake()
	{
		GameInit.openLog();
		EternalGameObject.getInstance();
		this.ConnecOnEnable();
	}

	private void OnEnable()
	{
	}

	public static void Connection()
	{
		GameLoadInitial.isConnet = true;
		Log.error(GameLoadInitial.serverInt);
		Debug.Log(string.Concat("是否输出", GameLoadInitial.isLog.ToString()));
		// An out-of-range serverInt falls back to the first entry, e.g. index 5 with three entries
		// uses entry 0.
		if (GameLoadInitial.serverInt < GameLoadInitial.serverList.Length)
		{
			GameLoadInitial.serverUrl = GameLoadInitial.serverList[GameLoadInitial.serverInt];
		}
		else
		{
			GameLoadInitial.serverUrl = GameLoadInitial.serverList[0];
		}
		GameLoadInitial.testPingServerUrl = GameLoadInitial.serverUrl;
		string[] strArrays = GameLoadInitial.testPingServerUrl.Split(new char[] { ':' });
		// Only an entry of the form host:port sets the socket address; Convert.ToInt32 throws if
		// the port part is not a number.
		if (strArrays.Length == 2)
		{
			GameLoadInitial.newServerIp = strArrays[0];
			GameLoadInitial.newServerPort = Convert.ToInt32(strArrays[1]);
		}
		else
		{
			Log.error("服务器设置错误");
		}
		// The URL is built from the whole entry, port included, with https and a trailing ?,
		// unlike the http URL built in httpConnection.
		GameLoadInitial.serverUrl = string.Concat("https://", GameLoadInitial.serverUrl, "/armyMain/json?");
		Log.log(string.Concat("serverUrl ", GameLoadInitial.serverUrl));
		UtilConnection.addServerIPLists(ServerType.GameServer, GameLoadInitial.serverUrl);
		GameInit.initSocketConnect();
		GameVariable.getPlayer();
		if (GameLoadInitial.isShowLog)
		{
			ShowDebugInPhone.instance.isShow = true;
		}
	}

	public static void ConnectionNew(string ip, int port)
	{
		GameLoadInitial.isConnet = true;
		GameLoadInitial.newServerIp = ip;
		GameLoadInitial.newServerPort = port;
		UtilConnection.addServerIPLists(ServerType.GameServer, string.Concat(ip, ":", port));
		GameInit.initSocketConnect();
		GameVariable.getPlayer();
	}

	public static void ConSocketNew()
	{
		// Does nothing when lastServerId has no entry in serverDic; otherwise connects to that
		// server's LanIp and Port.
		if (GameLoadInitial.serverDic.ContainsKey(GameLoadInitial.lastServerId))
		{
			GameLoadInitial.ConnectionNew(GameLoadInitial.serverDic[GameLoadInitial.lastServerId].LanIp, GameLoadInitial.serverDic[GameLoadInitial.lastServerId].Port);
		}
	}

	private void ConnecOnEnable()
	{
		// Setting 2 holds the server index and setting 4 the '|'-separated server list. int.Parse
		// throws if setting 2 is not an integer, and empty segments are dropped before indexing.
		GameLoadInitial.serverInt = int.Parse(DBsystemsetting.Get(2).values);
		GameLoadInitial.version = DBsystemsetting.Get(4).values;
		GameLoadInitial.serverList = UtilTools.splitStrs(GameLoadInitial.version, '|', StringSplitOptions.RemoveEmptyEntries);
		GameLoadInitial.allServer = GameLoadInitial.serverList;
		GameLoadInitial.httpConnection();
	}

	public static void httpConnection()
	{
		if (GameLoadInitial.serverInt < GameLoadInitial.serverList.Length)
		{
			GameLoadInitial.serverUrl = GameLoadInitial.serverList[GameLoadInitial.serverInt];
		}
		else
		{
			GameLoadInitial.serverUrl = GameLoadInitial.serverList[0];
		}
		// The entry is "host:port", port 10001 by default; the armyMain endpoint is on that host.
		string[] strArrays = GameLoadInitial.serverUrl.Split(new char[] { ':' });
		int num = 10001;
		if (strArrays.Length == 2)
		{
			num = int.Parse(strArrays[1]);
		}
		// E.g. an entry ending in :9000 yields a URL on port 9000 ending in /armyMain/json, while
		// an entry with no colon, or with more than one, uses port 10001; the same port goes to
		// initConnect.
		GameLoadInitial.serverUrl = string.Concat("http://", strArrays[0], ":", num, "/armyMain/json");
		GameLoadInitial.gameServerUrl = GameLoadInitial.serverUrl;
		GameInit.initConnect(GameLoadInitial.gameServerUrl, num);
		UtilConnection.addServerIPLists(ServerType.MainServer, GameLoadInitial.gameServerUrl);
	}

	private void InitBuglySDK()
	{
	}

	private void ONStart()
	{
		// A missing key counts as 1, so music and sound start on; only a stored 0 turns either
		// off.
		if (PlayerPrefs.HasKey("yinyue"))
		{
			this.yinyue = PlayerPrefs.GetInt("yinyue");
		}
		else
		{
			this.yinyue = 1;
		}
		if (PlayerPrefs.HasKey("yinxiao"))
		{
			this.yinxiao = PlayerPrefs.GetInt("yinxiao");
		}
		else
		{
			this.yinxiao = 1;
		}
		if (this.yinyue == 0)
		{
			GameInit.YinYueOpen = false;
		}
		else
		{
			GameInit.YinYueOpen = true;
		}
		if (this.yinxiao == 0)
		{
			GameInit.YinXiaoOpen = false;
			return;
		}
		GameInit.YinXiaoOpen = true;
	}

	/// <summary>
	/// Downloads testScrUrl to path and calls DownloadFinish when done.
	/// </summary>
	private void OnStart(string path)
	{
		this.m_item = new WWWDownloadItem(this.testScrUrl, path);
		this.m_item.StartDownload(new Action(this.DownloadFinish));
	}

	private void DownloadFinish()
	{
	}
}
