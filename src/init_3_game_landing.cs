/*
 * Controls the login screen's panels and starts the login flow. Start prepares the dispatcher,
 * database, data tables and connection, then sends user.linkMainServer; its callback stores the
 * platform type and calls init. With platform type 1, init requests the server list, chooses a
 * server and starts the game through the server selection panel without showing the login form;
 * any other type shows the login panel and runs its auto-login. Plate_Switch is the only place
 * that shows or hides panels, and it keeps at most one group visible.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using WW;
using LitJson;
using UnityEngine.Networking;
using System.IO;

/// <summary>
/// 游戏登录界面 板块管理器
/// </summary>
public class init_3_game_landing : MonoBehaviour
{

	/// <summary>
	/// 账号登录板块
	/// </summary>
	public GameObject Account_Login_window;

	/// <summary>
	///服务器选择板块
	/// </summary>
	public GameObject Server_selection_windows;

	/// <summary>
	/// 账号注册板块
	/// </summary>
	public GameObject Registration_module_window;

	/// <summary>
	/// 退出按钮
	/// </summary>
	public GameObject Esc_button;

	/// <summary>
	/// 游戏资源下载完成板块
	/// </summary>
	public GameObject go_game;


	// Use this for initialization
	void Start () 
	{
		JsonDispatcher.handlerSuffixes = new string[] { "COC", "" };
		GameInit.initDatabase();
		GameInit.loadData();
		// The goods table is loaded here as well as the data that GameInit.loadData loads.
		GameData.getInstance.loadTableAll<info_goods_common>(TABLE_NAME.info_goods_common);
		GameLoadInitial.Connection();
		JsonCommand jsonCommand = new JsonCommand("user.linkMainServer");
		jsonCommand.appendParam("version", "0.0.1");
		jsonCommand.appendParam("platformType", GamePlatform.RealPlatformType);
		jsonCommand.appendParam("channelLabel", "uc");
		UtilConnection.sendDataWait(jsonCommand, sendVersionCheck_BlackCall, 2);
	}
	public bool sendVersionCheck_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonReceiveData jsonReceiveData = (JsonReceiveData)data;
			Log.warn("主服务器连接成功开始执行界面初始化............");
			JsonData data2 = jsonReceiveData.Data;
			if (UtilJson.hasNode(data2, "realPlatformType"))
			{
				// A reply without realPlatformType sets type 1, which in init selects the path
				// without the login form.
				GamePlatform.RealPlatformType = UtilJson.getInt(data2, "realPlatformType");
			}
			else
			{
				GamePlatform.RealPlatformType = 1;
			}
			init();
			return true;
		}
		return false;
	}
	private IEnumerator file(string url)
	{
		
		Log.warn("START_in");
		// The database is closed before the download so that nothing is reading it while files are
		// replaced.
		GameData.getInstance.closeSql();
		UnityWebRequest w = UnityWebRequest.Get(url);
		yield return w.SendWebRequest();
		if (w.isDone)
		{
			byte[] bytes = w.downloadHandler.data;
			// The bytes go to a temporary file first; the old file is deleted before the rename
			// because FileInfo.MoveTo throws when the destination already exists.
			File.WriteAllBytes(UtilPath.GetPersistentFilePath2("vbaddinTemp.dll"), bytes);
			Log.warn("WRITE_START");
			File.Delete(UtilPath.GetPersistentFilePath2("vbaddin.dll"));
			Log.warn("WRITE_START");
			RenameFile(UtilPath.GetPersistentFilePath2("vbaddinTemp.dll"), UtilPath.GetPersistentFilePath2("vbaddin.dll"));
			Log.warn("WRITE_START111");
		}
	}
	public static bool RenameFile(string fInfo, string newPath)
	{
		FileInfo fileInfo = new FileInfo(fInfo);
		Log.warn("RENAME");
		fileInfo.MoveTo(newPath);
		Log.warn("RENAME_OVER");
		return true;
	}
	

	void OnEnable()
	{

	}

	public void init()
	{

		if (GamePlatform.RealPlatformType == 1)
		{
			init_3_Server_selection_window init_3_Server_selection_window2 = Server_selection_windows.GetComponent<init_3_Server_selection_window>();


			// sendData registers no callback, so initGameServer runs without waiting for the list
			// reply and chooses from whatever Servers_Box already holds.
			init_3_Server_selection_window2.Start_game_plat();
			getGameServerUrl();
			initGameServer();
			init_3_Server_selection_window2.Start_game_button_BlackCall();
		}
		else
		{
			Plate_Switch(game_landing_3.login);
			init_3_Account_Login_window login_Script = Account_Login_window.GetComponent<init_3_Account_Login_window>();
			// The component is null-checked because GetComponent returns null when the login
			// object lacks it.
			if (login_Script != null)
			{
				login_Script.init();
			}
		}

	}


	public void getGameServerUrl()
	{
		JsonCommand jsonCommand = new JsonCommand("user.getGameServerList");
		jsonCommand.appendParam("platformType", GamePlatform.RealPlatformType);
		GameAuxiliary.sendData(jsonCommand);
	}


	/// <summary>
	/// Same priority as elsewhere: keep the current selection, else serverId, else recServerId,
	/// else any available server. Unlike the version in init_13_BeginGame, it returns without
	/// starting the game.
	/// </summary>
	public void initGameServer()
	{
		//自动选择一个可用服务器

		if (GameVariable.Game_Data_03.currently_selected_sever_Data == null)
		{
			if (GameVariable.Game_Data_03.serverId != 0)
			{
				GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.get_WWServers(GameVariable.Game_Data_03.serverId, GameVariable.Game_Data_03.Servers_Box);
				return;
			}
			if (GameVariable.Game_Data_03.recServerId != 0)
			{
				GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.get_WWServers(GameVariable.Game_Data_03.recServerId, GameVariable.Game_Data_03.Servers_Box);
				Log.warn("目前使用推荐服务器.....");
				return;
			}
			GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.getAvailableServer(GameVariable.Game_Data_03.Servers_Box);
		}
	}
	public void Start_game_Black_Call()
	{
		Debug.LogError("开始游戏按钮的回调方法");
	}
	public void Basic_button_up_Black_Call()
	{
		Debug.LogError("账号更换按钮");
		Plate_Switch(game_landing_3.login_and_exit);
	}
	public void Basic_button_Down_Black_Call()
	{
		Debug.LogError("跟换服务器按钮");
	}
	public void Log_button_Black_Call()
	{
		Debug.LogError("登陆按钮回调");
		Plate_Switch(game_landing_3.game_entry);
	}
	public void Sign_button_Black_Call()
	{
		Debug.LogError("注册按钮回调");
		Plate_Switch(game_landing_3.registered);
	}
	public void Account_Control_button()
	{
		Debug.LogError("忘记密码按钮回调");
	}
	/// <summary>
	/// 退出按钮
	/// </summary>
	public void Esc_button_Black_Call()
	{
		Debug.LogError("退出账号登陆板块");
		Plate_Switch(game_landing_3.game_entry);
	}

	/// <summary>
	/// 板块切换
	/// </summary>
	/// <param name="type">切换目标板块</param>
	public void Plate_Switch(game_landing_3 type)
	{
		// All five panels are hidden before the target is shown, so any value not listed in the
		// switch leaves the screen with no panel.
		NGUITools.SetActive(Account_Login_window, false);
		NGUITools.SetActive(Esc_button.gameObject, false);
		NGUITools.SetActive(Server_selection_windows, false);
		NGUITools.SetActive(Registration_module_window, false);
		NGUITools.SetActive(go_game, false);
		switch (type)
		{
			case game_landing_3.login:
				NGUITools.SetActive(Account_Login_window, true);
				break;
			case game_landing_3.registered:
				NGUITools.SetActive(Registration_module_window, true);
				break;
			case game_landing_3.game_entry:
				
				NGUITools.SetActive(Server_selection_windows, true);
				
				break;
			case game_landing_3.login_and_exit:
				// login_and_exit is the only case that shows two objects: the login panel and the
				// exit button.
				NGUITools.SetActive(Account_Login_window, true);
				NGUITools.SetActive(Esc_button.gameObject, true);
				break;
			case game_landing_3.go_game:
				NGUITools.SetActive(go_game, true);
				break;
		}
	}



	/// <summary>
	/// 刷新界面数据
	/// </summary>
	/// <param name="type">需要刷新的板块</param>
	public void Plate_refresh_controller(int type)
	{
		// 1 refreshes the login panel, 2 the registration panel and 3 the server selection panel;
		// any other number does nothing.
		switch (type)
		{
			case 1:
				Account_Login_window.GetComponent<init_3_Account_Login_window>().init();
				break;
			case 2:
				Registration_module_window.GetComponent<init_3_Registration_module_window>().init();
				break;
			case 3:
				Server_selection_windows.GetComponent<init_3_Server_selection_window>().init();
				break;
		}

	}


}
