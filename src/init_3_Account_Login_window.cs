/*
 * Account login panel. init tries to log in automatically with the saved name and password, and
 * the login button validates the input fields first; both send user.loginUser and end in
 * loginUser_Net_Ok. That handler resets and refills the shared server data in
 * GameVariable.Game_Data_03, stores the player's identity, saves the typed credentials and then
 * requests the game server list. When that reply succeeds, getBaseUrl_Net_Ok shows the server
 * selection panel and initializes it, unless the platform type is 1.
 */
using UnityEngine;
using WW;
using System.Collections.Generic;

public class init_3_Account_Login_window : MonoBehaviour {

	public UIInput Input_UP;

	public UIInput Input_Down;

	public init_3_game_landing Main_Script;

	public init_3_Server_selection_window Server_selection_window_Script;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void init()
	{
		//自动登录  因为是否读取到账号密码需要验证
		List<string> list = UtilSave.getNamePwd();
		if (list != null && list.Count != 0)
		{
			// The saved list is read with the name at index 0 and the password at index 1.
			var name = list[0];
			var password = list[1];
			
			// A blank saved name or password skips auto-login with only a warning and sends
			// nothing.
			if(name.Equals("") || password.Equals("") )
			{
				Log.warn("读取到空白内容跳过自动登录");
				return ;
			}
			
			JsonCommand jsonCommand = new JsonCommand("user.loginUser");
			jsonCommand.appendParam("username", name);
			jsonCommand.appendParam("password", password);
			GameAuxiliary.sendDataWait(jsonCommand, loginUser_Net_Ok);
		}
	}


	public void Log_button_BlackCall()
	{
		Log.warn("登录按钮");
		var name = Input_UP.value;
		var password = Input_Down.value;
		// Each field needs at least 5 characters: "abcd" shows the usernameNull tip and sends no
		// request.
		if (name == null || name.Equals("") || name.Length < 5)
		{
			UtilTips.showSysTips("usernameNull");
			return;
		}
		
		if(password == null || password.Equals("") || password.Length < 5)
		{
			UtilTips.showSysTips("codeNull");
			return;
		}
		JsonCommand jsonCommand = new JsonCommand("user.loginUser");
		jsonCommand.appendParam("username", name);
		jsonCommand.appendParam("password", password);
		// The manual login passes its command through addTokenId, while the auto-login in init
		// sends it without that step.
		GameAuxiliary.sendDataWait(GameAuxiliary.addTokenId(jsonCommand), loginUser_Net_Ok);
	}
	
	
	/// <summary>
	/// 套接字连接成功 进行用户登录验证
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	public bool loginUser_Net_Ok(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonReceiveData jsonReceiveData = (JsonReceiveData)data;
			Log.warn("登录主服务器成功啦?!!!!!!!!!!!");
			// Both lists are emptied or created first, so no entries from an earlier login remain
			// when the reply lacks the matching node.
			if (GameVariable.Game_Data_03.Servers_Box == null)
			{
				GameVariable.Game_Data_03.Servers_Box = new List<WWServers>();
			}
			else
			{
				GameVariable.Game_Data_03.Servers_Box.Clear();
			}
			if (GameVariable.Game_Data_03.My_Servers_box == null)
			{
				GameVariable.Game_Data_03.My_Servers_box = new List<WWServers>();
			}
			else
			{
				GameVariable.Game_Data_03.My_Servers_box.Clear();
			}
			// serverId and recServerId are overwritten only when the reply holds them, so
			// otherwise their earlier values stay.
			if (UtilJson.hasNode(jsonReceiveData.Data, "serverId"))
			{
				GameVariable.Game_Data_03.serverId = UtilJson.getInt(jsonReceiveData.Data, "serverId");
			}
			if (UtilJson.hasNode(jsonReceiveData.Data, "recServerId"))
			{
				GameVariable.Game_Data_03.recServerId = UtilJson.getInt(jsonReceiveData.Data, "recServerId");
			}
			UtilJson.hasNode(jsonReceiveData.Data, "serverTime");
			if (UtilJson.hasNode(jsonReceiveData.Data, "loginServers"))
			{
				// A new list from the reply replaces the one just cleared.
				GameVariable.Game_Data_03.My_Servers_box = UtilJsonData.get_loginServers_data(jsonReceiveData);
			}
			if (UtilJson.hasNode(jsonReceiveData.Data, "ServerGame"))
			{
				GameVariable.Game_Data_03.Servers_Box = UtilJsonData.get_serversareaName_data(jsonReceiveData);
			}
			GameVariable.Game_Data_03.Is_Refresh = true;
			if (UtilJson.hasNode(jsonReceiveData.Data, "identifier"))
			{
				GameVariable.getPlayer().Identifier = UtilJson.getStr(jsonReceiveData.Data, "identifier");
			}
			if (UtilJson.hasNode(jsonReceiveData.Data, "serverId"))
			{
				GameVariable.getPlayer().ServerId = UtilJson.getInt(jsonReceiveData.Data, "serverId");
			}
			Data_userVerify data_userVerify = UtilJsonData.getData_userVerify(jsonReceiveData);
			if (data_userVerify != null)
			{
				GameVariable.getPlayer().Use_Data_userVerify = data_userVerify;
			}
			
			//记录账号密码到本地
			if (!Input_UP.value.Equals("") || !Input_Down.value.Equals(""))
			{
				UtilSave.saveNamePwd(Input_UP.value, Input_Down.value);
				Log.warn("文本框数据符合写入要求.......");
			}
			getGameServerUrl();
		}
		return data.isSuccess();
	}

	public void getGameServerUrl()
	{
		JsonCommand jsonCommand = new JsonCommand("user.getGameServerList");
		jsonCommand.appendParam("platformType", GamePlatform.RealPlatformType);
		GameAuxiliary.sendDataWait(jsonCommand, getBaseUrl_Net_Ok);
	}
	
	/// <summary>
	///获取主服务器连接成功的 发送二次连接密钥获取数据成功后
	/// </summary>
	/// <param name="data"></param>
	/// <returns></returns>
	public bool getBaseUrl_Net_Ok(ReceiveData data)
	{
		// With platform type 1 a successful reply changes no panel, yet it still returns true.
		if (data.isSuccess() && GamePlatform.RealPlatformType != 1)
		{
			Main_Script.Plate_Switch(game_landing_3.game_entry);
			Server_selection_window_Script.init();
		} 
		return data.isSuccess();
	}

	/// <summary>
	/// 退出登录按钮
	/// </summary>
	public void Esc_button_BalekCall()
	{


		Main_Script.Plate_Switch(game_landing_3.game_entry);
		Server_selection_window_Script.init();
	}

	/// <summary>
	/// 注册按钮回调
	/// </summary>
	public void Sign_button_BlakCall()
	{
		Main_Script.Plate_Switch(game_landing_3.registered);
	}



}
