using UnityEngine;
using WW;

/// <summary>
/// Registration panel: after checking that name and password each have at least 5 characters, it
/// sends user.addUser with platform type 1. On success it returns to the login panel, copies the
/// new name and password into that panel's fields and clears its own.
/// </summary>
public class init_3_Registration_module_window : MonoBehaviour {
	public UIInput Input_UP_ZZ;
	public UIInput Input_Down_ZZ;
	public init_3_game_landing Main_Script;
	public void init()
	{
	}
	/// <summary>
	/// 注册按钮
	/// </summary>
	public void OK_GO_button_ZZ_Black_Call()
	{
		Log.warn("注册按钮回调");

		string name = Input_UP_ZZ.value;
		if (name == null || name.Equals("") || name.Length < 5)
		{
			UtilTips.showSysTips("usernameNull");
			return;
		}
		string password = Input_Down_ZZ.value;
		Log.warn ("账号数据 ========="+name);

		if(password == null || password.Equals("") || password.Length < 5)
		{
			UtilTips.showSysTips("codeNull");
			return;
		}
		JsonCommand jsonCommand = new JsonCommand("user.addUser");
		jsonCommand.appendParam("username", name);
		jsonCommand.appendParam("password", password);
		jsonCommand.appendParam("platformType", 1);
		// The reply goes to sendVersionCheck_BlackCall in this class, which handles only the
		// registration result.
		GameAuxiliary.sendDataWait(GameAuxiliary.addTokenId(jsonCommand), sendVersionCheck_BlackCall);
	}

	public bool sendVersionCheck_BlackCall(ReceiveData data)
	{

		if (data.isSuccess())
		{ 
			// The values are passed on before the fields are cleared, so the login panel receives
			// the new name and password.
			Esc_button_ZZ_Black_Call(Input_UP_ZZ.value,Input_Down_ZZ.value);
			Input_UP_ZZ.value = "";
			Input_Down_ZZ.value = "";
		}


		return data.isSuccess();
	}

	/// <summary>
	/// 退出注册板块返回登录界面
	/// </summary>
	/// <param name="name">前面数据带过去</param>
	/// <param name="password">前面数据带过去</param>
	public void Esc_button_ZZ_Black_Call(string name,string password)
	{
		Log.warn("退出账号注册板块");

		// FindObjectOfType only finds objects that are active, so the login panel is switched on
		// before it is looked up.
		Main_Script.Plate_Switch(game_landing_3.login);

		init_3_Account_Login_window form = GameObject.FindObjectOfType<init_3_Account_Login_window>();
		form.Input_UP.value = name;
		form.Input_Down.value = password;
	}
}
