/*
 * Drives the client from startup into the main scene through a chain of server callbacks. Start
 * prepares the dispatcher, database, data tables and connection, then sends a role login only when
 * MonoHelper.sign2 is 0. The platform login handlers request the game server list; goGameServer
 * then hands off to initGameServer, which chooses a server and calls Start_game_button_BlackCall.
 * That method connects to the chosen server's URL and sends role.tokenLogin, whose success
 * requests role data; tokenLoginGol then loads MainScene and opens the socket. State passes
 * through static GameVariable, GameInit and GamePlatform fields rather than through parameters.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;
using LitJson;
using UnityEngine.SceneManagement;

public class init_13_BeginGame : MonoBehaviour
{
	public Text chFont2;

	private GameObject LoginsPre;

	private GameObject bigBackandprogressPre;

	private GameObject item;

	private string userName = "we";

	private string	userId = "0";

	private GameObject RegionPre;

	/// <summary>
	/// Set to true only by SendloginUserByPlatType_No, when the reply holds a user node with a
	/// non-empty identifier; nothing in this class resets it.
	/// </summary>
	public static bool iscontinue;

	/// <summary>
	/// Assigned in Awake, so it is already set when this object's Start runs.
	/// </summary>
	public static init_13_BeginGame Instance;

	private void Awake()
	{
		Instance = this;
	}

	private int sign;

	private int index;

	private void Start()
	{
		JsonDispatcher.handlerSuffixes = new string[] { "COC", "" };
		GameInit.initDatabase();
		GameInit.loadData();
		GameLoadInitial.Connection();
		Application.runInBackground = true;

		Log.log ("用户" + Social.localUser, null);

		Log.log ("当前语言"+GameInit.languageName, null);
		Log.log ("中文语言"+theGameState.Chinese, null);

		GameAuxiliary.startPing();

		GameTranslation.setFontList("ch", chFont2.font);
		// When sign2 is anything other than 0, Start sends no login request at all.
		if (MonoHelper.sign2 == 0) {
			roleLogin();
		}
	}

	private void SendPing()
	{
	}

	private void roleLogin()
	{
		JsonCommand jsonCommand = new JsonCommand("role.roleLogin");
		jsonCommand.appendParam("token ", "0.0.1");
		jsonCommand.appendParam("userId", 1);
		jsonCommand.appendParam("rolePos",1);
		jsonCommand.appendParam("serverId","100000");
		GameAuxiliary.sendDataWait(jsonCommand, sendVersionCheck_BlackCall);
	}

	private void linkMainServer()
	{
		JsonCommand jsonCommand = new JsonCommand("user.linkMainServer");
		jsonCommand.appendParam("version", "0.0.1");
		jsonCommand.appendParam("platformType", GamePlatform.RealPlatformType);
		jsonCommand.appendParam("channelLabel", "uc");
		UtilConnection.sendDataWait(jsonCommand, sendVersionCheck_BlackCall, 2);
	}

	/// <summary>
	/// On success the platform type comes from the reply; when realPlatformType is absent it falls
	/// back to 1 and GameVariable.token is left unchanged. Returns false only when the reply
	/// failed.
	/// </summary>
	public bool sendVersionCheck_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonReceiveData jsonReceiveData = (JsonReceiveData)(object)data;
			Log.log("主服务器连接成功开始执行界面初始化............", null);
			JsonData data2 = jsonReceiveData.Data;
			if (UtilJson.hasNode(data2, "realPlatformType"))
			{
				int num = UtilJson.getInt(data2, "realPlatformType");
				// The token is read only inside this branch, so a reply without realPlatformType
				// never updates it.
				GameVariable.token = UtilJson.getStr(data2, "token");
				GamePlatform.RealPlatformType = num;
			}
			else
			{
				GamePlatform.RealPlatformType = 1;
			}
			return true;
		}
		return false;
	}

	public void getGameServerUrl()
	{
		JsonCommand jsonCommand = new JsonCommand("user.getGameServerList");
		jsonCommand.appendParam("platformType", GamePlatform.RealPlatformType);
		GameAuxiliary.sendDataWait(jsonCommand,goGameServer);
	}

	/// <summary>
	/// The server list reply itself is not parsed here; initGameServer chooses from
	/// GameVariable.Game_Data_03.Servers_Box, which loginUser_Net_Ok in the account login panel
	/// fills.
	/// </summary>
	public bool goGameServer(ReceiveData data)
	{
		Log.log ("登录主服务器成功啦?!!!!!!!!!!!"+sign+index, null);
		if (data.isSuccess())
		{
			initGameServer();
		}
		return data.isSuccess();
	}

	/// <summary>
	/// An existing selection is kept as it is; otherwise serverId is tried first, then recServerId,
	/// then any available server. For example, with serverId 0 and recServerId 5, server 5 is
	/// looked up in Servers_Box. Start_game_button_BlackCall is called on every path, including
	/// when the selection is already set.
	/// </summary>
	public void initGameServer()
	{
		if (GameVariable.Game_Data_03.currently_selected_sever_Data == null)
		{
			if (GameVariable.Game_Data_03.serverId != 0)
			{
				GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.get_WWServers(GameVariable.Game_Data_03.serverId, GameVariable.Game_Data_03.Servers_Box);
			}
			else if (GameVariable.Game_Data_03.recServerId != 0)
			{
				GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.get_WWServers(GameVariable.Game_Data_03.recServerId, GameVariable.Game_Data_03.Servers_Box);
				Log.warn("目前使用推荐服务器.....");
			}
			else
			{
				GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.getAvailableServer(GameVariable.Game_Data_03.Servers_Box);
			}
		}
		Start_game_button_BlackCall();
	}

	public void Start_game_button_BlackCall()
	{
		Log.warn("aaaaa已开始游戏按钮方式登录分服务器+++++++++++++++++++++++++++++++++++++++");
		// A lookup that finds no match leaves the selection null, and the game server login stops
		// here.
		if (GameVariable.Game_Data_03.currently_selected_sever_Data == null)
		{
			Log.warn("没有选中的服务器.....");
			return;
		}
		string url = GameVariable.Game_Data_03.currently_selected_sever_Data.Url;
		Log.log("Url " + url, null);
		// The chosen server's Id and object are recorded before connecting, so a failed token
		// login can reset the Id afterwards.
		GameVariable.Has_the_login_server_Id = GameVariable.Game_Data_03.currently_selected_sever_Data.Id;
		GameVariable.Has_the_login_server = GameVariable.Game_Data_03.currently_selected_sever_Data;
		GameInit.gameServerUrl = url;
		GameInit.linkGameServerUrl();
		Log.log ("Url " + url);
		JsonCommand jsonCommand = new JsonCommand("role.tokenLogin");
		jsonCommand.appendParam("otherUserId",0);
		GameAuxiliary.sendDataWait(jsonCommand, tokenLoginNotify);
	}

	/// <summary>
	/// Returns true whether the login succeeded or failed; a failure marks the logged-in server Id
	/// as -1.
	/// </summary>
	public bool tokenLoginNotify(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.log("FightID=====" + GameVariable.fightData.FightID+MonoHelper.PrintLog);
			sendGetRoleGol();
		}
		else
		{
			GameVariable.Has_the_login_server_Id = -1;
		}
		return true;
	}

	private void sendGetRoleGol()
	{
		JsonCommand jsonCommand = new JsonCommand("role.getRoleGo1");
		GameAuxiliary.sendDataWait(jsonCommand, tokenLoginGol);
	}
	public bool tokenLoginGol(ReceiveData data)
	{
		if (data.isSuccess())
		{
			Log.log (" 用户登陆数据2");
			// SceneManager.LoadScene finishes on the next frame, so initSocketConnect runs while
			// the current scene is still loaded.
			SceneManager.LoadScene ("MainScene");
			GameInit.initSocketConnect ();
		} 
		else 
		{
			Log.log ("用户登陆数据2null");
		}
		

		return data.isSuccess();

	}
	
	public void pushScene()
	{
		
		// This object is pushed with false and tempObjet with true, and tempObjet is then placed
		// at its parent's origin.
		SceneManagers.pushScene(gameObject, false);
		SceneManagers.pushScene(tempObjet, true);
		tempObjet.transform.localPosition = Vector3.zero;
	}

	private GameObject tempObjet;

	public void notShow()
	{
		gameObject.SetActive(false);
	}



	public void loginUserByPlatform(string identifier)
	{
		
		Log.error ("identifier:" + identifier);
		JsonCommand jsonCommand = new JsonCommand("user.loginUserByPlatType");
		// The identifier argument is only written to the log; the request sends
		// GameVariable.identifier.
		jsonCommand.appendParam("deviceUniqueIdentifier", GameVariable.identifier);
		GameAuxiliary.sendDataWait(jsonCommand, SendloginUserByPlatform);
	}

	public bool SendloginUserByPlatform(ReceiveData data)
	{
		if (data.isSuccess())
		{
			// The server list is requested before the success log line is written.
			getGameServerUrl();
			Log.error ("登录主服务器成功啦?!!!!!!!!!!!");
		}


		return data.isSuccess();

	}


	public void loginUserByPlatType_No()
	{
		JsonCommand jsonCommand = new JsonCommand("user.loginUserByPlatType");
		jsonCommand.appendParam("platformUsername", userName);
		jsonCommand.appendParam("platformUserId", userId);
		jsonCommand.appendParam("deviceUniqueIdentifier", GameVariable.GetDeviceID());
		GameAuxiliary.sendDataWait(jsonCommand, SendloginUserByPlatType_No);
	}

	public bool SendloginUserByPlatType_No(ReceiveData data)
	{
		

		if (data.isSuccess())
		{ 

			// The server list request goes out before the user identifier in this reply is stored.
			getGameServerUrl();
			JsonData data2 = ((JsonReceiveData)(object)data).Data;
			if (UtilJson.hasNode(data2, "user"))
			{
				
				GameVariable.identifier = UtilJson.getStr(UtilJson.getData(data2, "user"), "identifier");
				if (GameVariable.identifier != "")
				{
					iscontinue = true;
				}
			}
		}
	
		return data.isSuccess();

	}
}
