/*
 * Drives the server-selection window of the login screen. init picks a server and shows the saved
 * account name. The chosen server is kept in
 * GameVariable.Game_Data_03.currently_selected_sever_Data, which the start-game button reads
 * later. Starting the game needs the agreement flag and a selected server; it then connects to
 * that server on port 8000 and sends a token login, whose reply opens either role creation or the
 * main UI.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;

public class init_3_Server_selection_window : MonoBehaviour
{
    /// <summary>
    /// Starts true, and set_agreement resets it to true; only agreement_button_blackCall can set it
    /// false, and while it is false the start-game button does nothing.
    /// </summary>
    bool              is_Agree_deal = true;
    public UILabel    Use_ID_Label;
    public UILabel    ServerName_Label;
    public UISprite   SetverState_pic;
    public init_3_game_landing Main_Script;
    public GameObject agreement;
    public UILabel    agreement_Label;
    public GameObject button_Socket;
    public GameObject button_Cell;
    public GameObject agreement_button;
    private void OnEnable()
    {
    }

    public void init()
    {
        //    设置    用户id和服务器名字
        set_Use_ID_and_ServerName();
        //设置 用户同意协议
        set_agreement();
    }

    /// <summary>
    /// Server choice goes by priority: a server already selected, then the last-login serverId,
    /// then the recommended recServerId, then whatever getAvailableServer returns. An id of 0, or
    /// one absent from Servers_Box, skips its step. For example, with no selection, serverId 0 and
    /// recServerId 5 present in the box, server 5 is chosen.
    /// </summary>
    public void set_Use_ID_and_ServerName()
    {
        //    声明服务器数据
        if (GameVariable.Game_Data_03.currently_selected_sever_Data != null)
        {
            //设置目前选中的登录服务器
            NGUITools.SetActive(SetverState_pic.gameObject, true);
            ServerName_Label.text = GameVariable.Game_Data_03.currently_selected_sever_Data.Name;
            Util_sever_tools.set_ServerStatus_Pic(
                GameVariable.Game_Data_03.currently_selected_sever_Data.Status, SetverState_pic
            );
            Log.warn("目前使用选中的登录服务器.....");
        }
        else if (GameVariable.Game_Data_03.serverId != 0 && Util_sever_tools.get_WWServers(
                     GameVariable.Game_Data_03.serverId, GameVariable.Game_Data_03.Servers_Box) != null)
        {
            //设置自动扫描到的登录服务器
            NGUITools.SetActive(SetverState_pic.gameObject, true);
            // This branch is only taken when get_WWServers finds serverId in Servers_Box, so the
            // result read on the next line is not null.
            GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.get_WWServers(
                GameVariable.Game_Data_03.serverId, GameVariable.Game_Data_03.Servers_Box
            );
            ServerName_Label.text = GameVariable.Game_Data_03.currently_selected_sever_Data.Name;
            Util_sever_tools.set_ServerStatus_Pic(
                GameVariable.Game_Data_03.currently_selected_sever_Data.Status, SetverState_pic
            );
            Log.warn("发现最后一次登录服务器.....");
        }
        else if (GameVariable.Game_Data_03.recServerId != 0 && Util_sever_tools.get_WWServers(
                     GameVariable.Game_Data_03.recServerId, GameVariable.Game_Data_03.Servers_Box) != null)
        {
            NGUITools.SetActive(SetverState_pic.gameObject, true);
            // The lookup is repeated after the condition; both calls use the same id and box.
            GameVariable.Game_Data_03.currently_selected_sever_Data = Util_sever_tools.get_WWServers(
                GameVariable.Game_Data_03.recServerId, GameVariable.Game_Data_03.Servers_Box
            );
            Util_sever_tools.set_ServerStatus_Pic(
                GameVariable.Game_Data_03.currently_selected_sever_Data.Status, SetverState_pic
            );
            ServerName_Label.text = GameVariable.Game_Data_03.currently_selected_sever_Data.Name;
            Log.warn("目前使用推荐服务器.....");
        }
        else
        {
            // Reads Servers_Box.Count, so this branch expects the box to exist even when no id
            // matched.
            Log.error($"{GameVariable.Game_Data_03.Servers_Box.Count}服务器数据");
            NGUITools.SetActive(SetverState_pic.gameObject, true);
            //常规方式选择服务器
            GameVariable.Game_Data_03.currently_selected_sever_Data =
                Util_sever_tools.getAvailableServer(GameVariable.Game_Data_03.Servers_Box);
            if (GameVariable.Game_Data_03.currently_selected_sever_Data != null)
            {
                //按照正常方式选择了服务器
                //声 服务器数据,设置选中状态等
                Util_sever_tools.set_ServerStatus_Pic(
                    GameVariable.Game_Data_03.currently_selected_sever_Data.Status, SetverState_pic
                );
                ServerName_Label.text = GameVariable.Game_Data_03.currently_selected_sever_Data.Name;
            }
            else
            {
                // With no server found, the name is blanked and the status icon hidden, and
                // Start_game_button_BlackCall will then refuse to start.
                ServerName_Label.text = "";
                NGUITools.SetActive(SetverState_pic.gameObject, false);
                Log.warn("所有服务器选择条件都不满足.....");
            }
        }

        // The first entry from getNamePwd is shown as the account; a null result leaves the label
        // as it was.
        List<string> resul = UtilSave.getNamePwd();
        if (resul != null)
        {
            Use_ID_Label.text = resul[0];
            Log.warn("开始设置用户账号 == " + resul[0]);
        }
    }

    public void set_agreement()
    {
        is_Agree_deal = true;
    }

    //公告按钮
    public void announcement_Button_BlackCall()
    {
        Log.warn("公告按钮");
        UtilTips.showSysTips("systemNoOpen");
    }

    //账号管理按钮
    public void account_management_button_blakcCall()
    {
        Log.warn("账号管理");
        UtilTips.showSysTips("systemNoOpen");
    }

    //原同意协议按钮
    public void agreement_button_blackCall()
    {
        // Flips the switch component's state and copies it into is_Agree_deal; without that
        // component the flag stays unchanged.
        init_State_Switch_Button_Sprite sc = agreement_button.GetComponent<init_State_Switch_Button_Sprite>();
        if (sc != null)
        {
            sc.set_button_State(!sc.IsOk);
            is_Agree_deal = sc.IsOk;
        }
    }

    //更换账号按钮
    public void Change_account_button_BlackCall()
    {
        Log.warn("更换账号");
        Main_Script.Plate_Switch(game_landing_3.login_and_exit);
    }

    //选择服务器按钮
    public void Select_server_button_BlackCall()
    {
        Log.warn("更换服务器");
        //生成新的服务器选择界面

        init_4_Server_selection Server_selection_Script =
            GameAuxiliary.createScene("4_Server_selection").GetComponent<init_4_Server_selection>();
        // The new window's data is initialised from Game_Data_03 before its init runs; then this
        // window's owner object is pushed to SceneManagers.
        Server_selection_Script.game_data_4.init(GameVariable.Game_Data_03);
        Server_selection_Script.init();

        //选择完退出登录界面
        SceneManagers.pushScene(Main_Script.gameObject);
    }


    //发送走主服务器验证账号逻辑然后使用服务器ID去登录分会务器验证逻辑
    public void Start_game_plat()
    {
        // Sends the device's unique identifier to user.loginUserByPlatType; go_game_plat only
        // reports whether the reply succeeded.
        JsonCommand _jsonP = new JsonCommand("user.loginUserByPlatType");

        _jsonP.appendParam("deviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier);

        GameAuxiliary.sendDataWait(_jsonP, go_game_plat);
    }

    public bool go_game_plat(ReceiveData data)
    {
        Log.warn("登录主服务器成功啦?!!!!!!!!!!!");
        data.isSuccess();
        return data.isSuccess();
    }

    //开始游戏
    public void Start_game_button_BlackCall()
    {
        Log.warn("已开始游戏按钮方式登录分服务器+++++++++++++++++++++++++++++++++++++++");
        // Both checks return before any connection is made, so a refused start leaves the login
        // state untouched.
        if (!is_Agree_deal)
        {
            Log.warn("没有确认用户协议,无法开始游戏");
            return;
        }

        if (GameVariable.Game_Data_03.currently_selected_sever_Data == null)
        {
            Log.warn("没有选中的服务器.....");
            return;
        }

        //分会务器的url
        string _server_url = GameVariable.Game_Data_03.currently_selected_sever_Data.Url;
        //测试小于1执行报错
        GameVariable.Has_the_login_server_Id = GameVariable.Game_Data_03.currently_selected_sever_Data.Id;
        //已经执行拥有服务器Id高于1
        GameVariable.Has_the_login_server = GameVariable.Game_Data_03.currently_selected_sever_Data;
        //开始连接分服务器
        GameInit.initConnect(_server_url, 8000);
        // Sent right after initConnect with otherUserId 0; its reply lands in tokenLoginNotify.
        JsonCommand _jsonP = new JsonCommand("role.tokenLogin");
        _jsonP.appendParam("otherUserId", 0);
        GameAuxiliary.sendDataWait(_jsonP, tokenLoginNotify);
    }

    /// <summary>
    /// A successful reply with isNewUser 1 creates the 6_Create_the_role scene; any other isNewUser
    /// value starts pinging and creates 1_Main_Ui; both cases push the parent object to
    /// SceneManagers. A success without isNewUser does nothing further.
    /// </summary>
    public bool tokenLoginNotify(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jsData = (JsonReceiveData)data;
            if (UtilJson.hasNode(jsData.Data, "isNewUser"))
            {
                if (UtilJson.getInt(jsData.Data, "isNewUser") == 1)
                {
                    //基础创建
                    GameAuxiliary.createScene("6_Create_the_role");
                    SceneManagers.pushScene(transform.parent.gameObject);
                }
                else
                {
                    GameAuxiliary.startPing();
                    SceneManagers.pushScene(transform.parent.gameObject);
                    GameAuxiliary.createScene("1_Main_Ui").GetComponent<init_100_temp_console>();
                }
            }
        }
        else
        {
            // A failed login sets the stored server id to -1, while Has_the_login_server keeps the
            // chosen server.
            GameVariable.Has_the_login_server_Id = -1;
        }

        return true;
    }
}
