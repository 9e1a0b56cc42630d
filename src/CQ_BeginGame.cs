/*
 * Drives the account login, server selection and role management screens by sending JSON requests
 * through GameAuxiliary.sendDataWait and reacting in the matching *_BlackCall handlers. The login
 * button runs checkVesion. Its reply either starts a package download or continues to
 * loginUserByPlatType. That reply stores the token and user id, then chains getSeverList, which
 * fills GameLoadInitial.serverDic and lastServerId and swaps dengluPanel for loginPanel. ConSocket
 * then checks the chosen server and requests the role list. The JsonData overloads of creatRole,
 * deleteRole and getRoleList hand server data to the XuanzeCon_1 selection panel. State is shared
 * through the static GameVariable, CQGameVariable and GameLoadInitial, and loadingCon is switched
 * on before most requests and off in their callbacks.
 */
using LitJson;
using WW;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Scene controller for the login, server and role selection panels; its request methods and
/// callbacks are paired by name.
/// </summary>
public class CQ_BeginGame : MonoBehaviour
{
    private string testScrUrl = "https://www.update-host.example/db/cq213.apk";

    public Button _loginBut;
    /// <summary>
    /// Static handle assigned in Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static CQ_BeginGame instace;

    public GameObject loginPanel;
    public GameObject xuanzaPanel;
    public GameObject CreatPanel;        //创角面板
    public RoleDataJiChu _roleDataJiChuA;       //战士
    public RoleDataJiChu _roleDataJiChuB;       //道士
    public RoleDataJiChu _roleDataJiChuC;       //法师
    public GameObject dengluPanel;

    public Button dengluBut;
    public InputField userText;
    public GameObject userlonginView;
    private void Awake()
    {
        // Assigned first so that code run by the initialisation calls below can already reach this
        // instance.
        instace = this;

        EternalGameObject.getInstance();
        GameInit.initDatabase();
        GameInit.loadData_system_setting();
        BriraTroHelper.instance.OnStart();
        GameInit.loadData_cq();
        BriraTroHelper.instance.GetComponent<AudioListener>().enabled = true;
        // GameVariable.isLogion is static, so the connection and the initial role list request run
        // only the first time any instance awakes in the process.
        if (!GameVariable.isLogion)
        {
            GameLoadInitial.ConSocketNew();
            getRoleList();
            GameVariable.isLogion = true;
        }
    }
    // Use this for initialization
    void Start()
    {
        // Opens the account entry view on every start, whatever panel state the scene was saved
        // with.
        userlonginView.gameObject.SetActive(true);

        if (_loginBut != null)
        {
            _loginBut.onClick.AddListener(ConSocket);
        }
        if (dengluBut != null)
        {
            dengluBut.onClick.AddListener(dengLuBUT);
        }
        // Keeps the player running while the application is unfocused, so socket traffic and
        // callbacks continue.
        Application.runInBackground = true;
    }

    //登录按钮
    public void dengLuBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        // loginType 0 makes loginUserByPlatType send the typed name as deviceUniqueIdentifier.
        CQGameVariable.loginType = 0;
        // Only an exactly empty field is rejected; a name made only of spaces still passes.
        if (userText.text != "")
        {
            
            GameVariable.GetDeviceID();
            // Assigned after GetDeviceID, so the typed text is the identifier that the later login
            // request sends.
            GameVariable.identifier = userText.text;
            checkVesion();

            Log.log("输入注册");
        }
        else
        {
            UGUIUtilTips.showTips("请输入用户名注册", transform, true);
        }
    }

    private void loginSocket()
    {
        // Same empty-name check as dengLuBUT, but it only swaps the account panel for the server
        // panel and sends no request.
        if (userText.text != "")
        {
            CQGameVariable.loginType = 0;
            dengluPanel.SetActive(false);
            loginPanel.SetActive(true);
            Log.log("输入注册");
        }
        else
        {
            UGUIUtilTips.showTips("请输入用户名注册", transform, true);
        }

    }
    public void dengluBUTInit()
    {

        // loginType 1 makes loginUserByPlatType send CQGameVariable.wxOpenId instead of the typed
        // name; no text check is made here.
        CQGameVariable.loginType = 1;
        checkVesion();
    }
    public void creatRole(JsonData trueData)
    {
        // Overload that takes a server reply, distinct from the creatRole request method further
        // down; the data goes straight to the selection panel.
        xuanzaPanel.GetComponent<XuanzeCon_1>().CunRuData(trueData);
    }

    public void deleteRole(JsonData trueData)
    {
        // yoingzho runs before CunRuData, so the panel handles its current state before the new
        // role data is stored.
        xuanzaPanel.GetComponent<XuanzeCon_1>().yoingzho();
        xuanzaPanel.GetComponent<XuanzeCon_1>().CunRuData(trueData);
    }

    public void getRoleList(JsonData trueData)
    {
        // Shows role selection and hides the server panel before filling it, the reverse of
        // CloseXuanZe.
        xuanzaPanel.SetActive(true);
        loginPanel.SetActive(false);
        xuanzaPanel.GetComponent<XuanzeCon_1>().CunRuData(trueData);
    }

    public void CloseXuanZe()
    {
        BriraTroHelper.instance.PlaySound(1);
        xuanzaPanel.SetActive(false);
        loginPanel.SetActive(true);
    }
    public void ConSocket()
    {
        
        // 看链接情况
        if (GameLoadInitial.serverDic.ContainsKey(GameLoadInitial.lastServerId))
        {
            //如果是火爆状态或者是新服状态
            if (GameLoadInitial.serverDic[GameLoadInitial.lastServerId].Status == 1 || GameLoadInitial.serverDic[GameLoadInitial.lastServerId].Status == 2)
            {
           
            // Only servers with status 1 or 2 get here; any other status, or an id missing from
            // serverDic, shows the same tip. The game server login is sent before ConSocketNew
            // reconnects, and the role list is requested only if isConnet is true afterwards.
            loginGameServer();
                BriraTroHelper.instance.PlaySound(1);
                GameLoadInitial.ConSocketNew();
                if (GameLoadInitial.isConnet)
                {
                    //请求角色信息
                    getRoleList();
                }


            }//显示未开放
            else
            {
                UGUIUtilTips.showTips("该服务器暂未开放,请选择其他服务器", true);
            }
        }
        else
        { //未开放
            UGUIUtilTips.showTips("该服务器暂未开放,请选择其他服务器", true);
        }

    }

    #region 游戏消息模块
    public void getUserId()
    {
        JsonCommand jsonCommand = new JsonCommand("role.getUserId");
        // The typed user name is sent as codekey.
        jsonCommand.appendParam("codekey", userText.text);
        GameAuxiliary.sendDataWait(jsonCommand, getUserId_BlackCall);
    }

    public bool getUserId_BlackCall(ReceiveData data)
    {
        // Only signals success or failure to the caller; nothing is read from the reply.
        if (data.isSuccess())
        {
        }
        else
        {
            return false;
        }
        return true;
    }

    public void roleLogin(int rolePos)
    {
        JsonCommand jsonCommand = new JsonCommand("role.roleLogin");
        // The loading overlay stays up until sendVersionCheck_BlackCall clears it. The token and
        // userId come from loginUserByPlatTypeBlackCall.
        loadingCon.Instance.setBool(true);
        jsonCommand.appendParam("token", GameVariable.token);
        jsonCommand.appendParam("userId", GameVariable.UseId);
        jsonCommand.appendParam("rolePos", rolePos);
        jsonCommand.appendParam("serverId", GameLoadInitial.lastServerId);
        
        GameAuxiliary.sendDataWait(jsonCommand, sendVersionCheck_BlackCall);
    }
    public bool sendVersionCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // The overlay is cleared on both paths; SendPing runs only after a successful role
            // login.
            loadingCon.Instance.setBool(false);
            BriraTroHelper.instance.SendPing();
        }
        else
        {
            loadingCon.Instance.setBool(false);
            return false;
        }
        return true;
    }
    #endregion


    #region 创角相关

    public void getRoleList()
    {
        // Request only; its callback stores nothing, so the JsonData overload of getRoleList is
        // what fills the panel.
        JsonCommand jsonCommand = new JsonCommand("role.getRoleList");
        jsonCommand.appendParam("userId", GameVariable.UseId);
        jsonCommand.appendParam("serverId", GameLoadInitial.lastServerId);
        
        GameAuxiliary.sendDataWait(jsonCommand, getRoleListCheck_BlackCall);
    }

    public bool getRoleListCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
        }
        else
        {
            return false;
        }
        return true;
    }
    //创角
    public void creatRole(int _job, string _name, int _rolePos)
    {
        // The overlay is cleared in creatRoleCheck_BlackCall.
        loadingCon.Instance.setBool(true);
        JsonCommand jsonCommand = new JsonCommand("role.creatRole");
        jsonCommand.appendParam("userId", GameVariable.UseId);
        jsonCommand.appendParam("rolePos", _rolePos);
        jsonCommand.appendParam("serverId", GameLoadInitial.lastServerId);

        jsonCommand.appendParam("name", _name);
        jsonCommand.appendParam("job", _job);
        GameAuxiliary.sendDataWait(jsonCommand, creatRoleCheck_BlackCall);
    }

    public bool creatRoleCheck_BlackCall(ReceiveData data)
    {
        // Cleared before the success check, so a failed creation does not leave the overlay up.
        loadingCon.Instance.setBool(false);
        if (data.isSuccess())
        {
        }
        else
        {
            return false;
        }
        return true;
    }

    //删除角色
    public void deleteRole(int roleId)
    {
        // The role is identified by roleId, not by the rolePos slot used for creation and login.
        JsonCommand jsonCommand = new JsonCommand("role.deleteRole");
        jsonCommand.appendParam("userId", GameVariable.UseId);
        jsonCommand.appendParam("roleId", roleId);
        jsonCommand.appendParam("serverId", GameLoadInitial.lastServerId);

        GameAuxiliary.sendDataWait(jsonCommand, deleteRoleCheck_BlackCall);
    }

    public bool deleteRoleCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
        }
        else
        {
            return false;
        }
        return true;
    }

    #endregion




    #region 登陆相关
    public void checkVesion()
    {
        // Starts the login chain; the overlay stays on until the server list arrives or a step
        // fails.
        loadingCon.Instance.setBool(true);
        JsonCommand jsonCommand = new JsonCommand("user.checkVesion");
        jsonCommand.appendParam("version", GameLoadInitial.version);
        jsonCommand.appendParam("platformType", GameVariable.platformType);
        jsonCommand.appendParam("dbMd5", GameVariable.dbmad5);
        // channelLabel is fixed at 1, while version, platformType and dbMd5 come from shared
        // state.
        jsonCommand.appendParam("channelLabel", 1);

        GameAuxiliary.sendDataWait(jsonCommand, checkVesion_BlackCall, 5f, 2);
    }

    public bool checkVesion_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // Download path: any earlier copy of the package in persistentDataPath is deleted
            // first. The path is also kept in filepathLocal for DownloadFinish, and the download
            // starts only after NetTanKuang's SetDown callback fires.
            if (isdownload)
            {
                string filepath = Application.persistentDataPath;
                filepathLocal = filepath;
                if (File.Exists(filepath+"/cq213.apk"))
                {
                    File.Delete(filepath + "/cq213.apk");
                }

                NetTanKuang.instance.SetDown(true, () =>
                {
                    OnStart(filepath);
                });
            }
            else
            {
                // Without a pending download, the chain continues with the platform login.
                loginUserByPlatType();
            }
        }
        else
        {
            loadingCon.Instance.setBool(false);
        }

        // Returns true on every path, including failure.
        return true;
    }
    void OnStart(string path)
    {
        Log.log(m_item);
        // Hands the fixed package URL to the operating system through Application.OpenURL; the
        // path argument is not used.
        Application.OpenURL(testScrUrl);
    }

    void DownloadFinish()
    {
        DownLoadJinDu.instance.SetTrue(false);
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Calls the Java method anzhuang on the current Android activity with the package path, so
        // filepathLocal must already be set by checkVesion_BlackCall.
        jo.Call("anzhuang", filepathLocal + "/cq213.apk");
        Debug.Log("DownloadFinish！！！");
    }
    /// <summary>
    /// Written by checkVesion_BlackCall and read by DownloadFinish.
    /// </summary>
    string filepathLocal;
    bool isdownload;
    DownloadItem m_item;
    const string appname = "cq213.apk";
    /// <summary>
    /// Frame counter that Update uses to throttle progress reports.
    /// </summary>
    int count;
    private void Update()
    {
        if (isdownload)
        {
            count++;
            // Reports once every 20 frames; at 60 frames per second that is three updates a
            // second, and only after m_item has started downloading.
            if (count % 20 == 0 && m_item != null)
            {
                if (m_item.isStartDownload)
                {
                    DownLoadJinDu.instance.OnUpdate(m_item.GetProcess(), m_item.GetCurrentLength(), m_item.GetLength());
                }

            }

        }

    }
    public void loginUser()
    {
        JsonCommand jsonCommand = new JsonCommand("user.loginUser");
        jsonCommand.appendParam("version", GameLoadInitial.version);
        jsonCommand.appendParam("platformType", GameVariable.platformType);
        jsonCommand.appendParam("username", GameVariable.userName);
        jsonCommand.appendParam("password", GameVariable.password);
        jsonCommand.appendParam("deviceUniqueIdentifier", GameVariable.identifier);
        // Account and password login; its reply goes to loginUserByPlatTypeBlackCall, the same
        // handler as the platform login.
        GameAuxiliary.sendDataWait(jsonCommand, loginUserByPlatTypeBlackCall, 5f, 2);
    }

    public bool loginUser_BlackCall(ReceiveData data)
    {
        // The success result is discarded, and the callback always returns true.
        data.isSuccess();
        return true;
    }

    //请求用户平台登录
    public void loginUserByPlatType()
    {
        JsonCommand jsonCommand = new JsonCommand("user.loginUserByPlatType");
        jsonCommand.appendParam("version", GameLoadInitial.version);
        // platformType is fixed at 1 here, unlike the other requests, which use
        // GameVariable.platformType.
        jsonCommand.appendParam("platformType", 1);
        // Any loginType other than 0 or 1 sends the request without a deviceUniqueIdentifier.
        if (CQGameVariable.loginType == 0)
        {
            jsonCommand.appendParam("deviceUniqueIdentifier", GameVariable.identifier);
        }
        else if (CQGameVariable.loginType == 1)
        {
            jsonCommand.appendParam("deviceUniqueIdentifier", CQGameVariable.wxOpenId);

        }

        GameAuxiliary.sendDataWait(jsonCommand, loginUserByPlatTypeBlackCall, 5f, 2);

    }

    public bool loginUserByPlatTypeBlackCall(ReceiveData data)
    {
        // On success the overlay is left on, because getSeverList_BlackCall clears it.
        if (data.isSuccess())
        {
            JsonData jsonData = ((JsonReceiveData)data).Data;
            // The token is stored for roleLogin, and UseId is used by every later user and role
            // request.
            GameVariable.token = UtilJson.getStr(jsonData, "token");
            JsonData userData = UtilJson.getData(jsonData, "user");
            string loginVersion = UtilJson.getStr(userData, "loginVersion");
            string nickname = UtilJson.getStr(userData, "nickname");
            int userId = UtilJson.getInt(userData, "userId");
            Log.error(userId);
            GameVariable.UseId = userId;
            //获取服务器列表
            getSeverList(userId);
        }
        else
        {
            // On failure the chain stops here, with the overlay cleared and a tip shown.
            loadingCon.Instance.setBool(false);
            UGUIUtilTips.showTips("登录失败", true);
        }
        return true;
    }


    public void addUser()
    {
        JsonCommand jsonCommand = new JsonCommand("user.addUser");
        jsonCommand.appendParam("version", GameLoadInitial.version);
        jsonCommand.appendParam("platformType", GameVariable.platformType);
        jsonCommand.appendParam("username", GameVariable.userName);
        jsonCommand.appendParam("password", GameVariable.password);
        jsonCommand.appendParam("deviceUniqueIdentifier", GameVariable.identifier);
        // Registration request; addUser_BlackCall ignores the result.
        GameAuxiliary.sendDataWait(jsonCommand, addUser_BlackCall);

    }

    public bool addUser_BlackCall(ReceiveData data)
    {
        data.isSuccess();
        return true;
    }

    /*获取服务器列表*/
    public void getSeverList(int userId)
    {
        // Its reply handler clears the overlay opened by checkVesion.
        JsonCommand jsonCommand = new JsonCommand("user.getGameServer");

        jsonCommand.appendParam("userId", userId);
        jsonCommand.appendParam("version", GameLoadInitial.version);

        GameAuxiliary.sendDataWait(jsonCommand, getSeverList_BlackCall, 10f, 2);
    }

    public bool getSeverList_BlackCall(ReceiveData data)
    {
        // Cleared first, so the overlay is removed whether or not the list arrives.
        loadingCon.Instance.setBool(false);
        if (data.isSuccess())
        {
            JsonData Data = ((JsonReceiveData)data).Data;
            JsonData gameServerData = UtilJson.getData(Data, "gameServer");
            for (int i = 0; i < gameServerData.Count; i++)
            {
                ServerData serverData = new ServerData(gameServerData[i]);
                // Entries whose id is already in serverDic are kept as they are, so a repeated
                // call does not refresh their status.
                if (!GameLoadInitial.serverDic.ContainsKey(serverData.Id))
                {
                    GameLoadInitial.serverDic.Add(serverData.Id, serverData);
                }
            }
            int lastGameServerId = UtilJson.getInt(UtilJson.getData(Data, "userLoginGameList"), "lastGameServerId");
            Log.error(lastGameServerId);
            // This id is what ConSocket and all role requests use as serverId.
            GameLoadInitial.lastServerId = lastGameServerId;
            // On failure neither panel changes, and the account panel stays visible.
            dengluPanel.SetActive(false);
            loginPanel.SetActive(true);
        }
        return true;
    }

    /*登录游戏服务器*/
    public void loginGameServer()
    {
        // Sent from ConSocket before the reconnect; its reply is not inspected.
        JsonCommand jsonCommand = new JsonCommand("user.loginGameServer");
        jsonCommand.appendParam("userId", GameVariable.UseId);
        jsonCommand.appendParam("serverId", GameLoadInitial.lastServerId);

        GameAuxiliary.sendDataWait(jsonCommand, loginGameServer_BlackCall, 5f, 2);


    }

    public bool loginGameServer_BlackCall(ReceiveData data)
    {
        // The success result is discarded, and the callback always returns true.
        data.isSuccess();
        return true;
    }
    #endregion
}
