/*
 * Runs the server-selection screen. The left column holds two special buttons (have-role and
 * recommended) plus one area button per block of servers. The right panel lists the servers of the
 * chosen block, and an alternate have-role panel pages over placeholder data. init builds the
 * paging state and the area list, clicks the area holding the selected server, and starts a
 * repeating timer that requests the server list; getBaseUrl_Net_Ok refills game_data_4 from such a
 * reply. Area clicks pass a 1-based server range to Server_button_BlackCall(int,int,int), which
 * rebuilds the right cells. Server clicks go to Server_button_BlackCall(WWServers), which stops
 * the timer and logs in; the result either opens the backpack scene or restarts the timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WW;

public class init_4_Server_selection : MonoBehaviour
{
    public GameObject Area_Choose_button_Cell;
    public GameObject Server_Choose_button_Cell;
    public UIGrid Area_cell_list;
    public UIGrid Server_cell_list;

    public GameObject left_windows;

    public GameObject Right_windows;

    public GameObject Have_Role_windows;
    public UIGrid Have_Role_windows_cell_List;
    public GameObject Have_Role_Cell;
    /// <summary>
    /// Rows per have-role page. changePage reads this many entries of Have_Role_Cell_Box, which
    /// init_Have_Role_windows fills with six cells, so the two values must agree.
    /// </summary>
    public int Have_Role_Pag_Max = 6;
    /// <summary>
    /// 1-based page shown by changePage; MaxPage is derived from Have_Role_Data.Count by initPage.
    /// </summary>
    public int CurrPage;
    public int MaxPage;
    //模拟数据
    private System.Collections.ArrayList Have_Role_Data = new System.Collections.ArrayList();
 
    // 拥有角色 特殊按钮
    private GameObject special_Button_01;
    // 推荐 特殊按钮
    private GameObject special_Button_02;
    /// <summary>
    /// Id returned by InvokeManager.addTimeCount for the refresh timer, used to remove it; set to
    /// -1 once the screen exits.
    /// </summary>
    private int event_number;
    public List<GameObject> Have_Role_Cell_Box;

    public init_4_Server_selection_Data game_data_4;

    /// <summary>
    /// Key of the highlighted left button: a zero-based area page, or 50 for have-role, or 60 for
    /// recommended, as tested in set_button_state_pic.
    /// </summary>
    private int area_Operation_records;
    private int original_Operation_records;
    /// <summary>
    /// 1-based inclusive range of Servers_Box shown on the right; create_Server_Choose_button_List
    /// walks indices first - 1 to Max - 1, and starts out covering the first area.
    /// </summary>
    private int first = 1;
    private int Max = tools_Static_Statement.Sever_single_page_number_Max;

    private int Area_began_value;
    private int Area_end_value;
    /// <summary>
    /// 缓存 区按钮格子
    /// </summary>
    private List<GameObject> cell_Box_left = null;

    /// <summary>
    /// Server cells on the right; they are destroyed and rebuilt each time a list is shown.
    /// </summary>
    private List<GameObject> cell_Box_Right = null;



    /// <summary>
    /// 退出按钮节点
    /// </summary>
    GameObject exitButton = null;



    public List<GameObject> Cell_Box_left
    {
        get
        {
            return cell_Box_left;
        }

        set
        {
            cell_Box_left = value;
        }
    }

    public List<GameObject> Cell_Box_Right
    {
        get
        {
            return cell_Box_Right;
        }

        set
        {
            cell_Box_Right = value;
        }
    }


    // Use this for initialization
    void Start()
    {
        Log.log(Area_began_value);
        Log.log(Area_end_value);

        // Falls back to an empty data object whose server lists are null, so get_Regional_umber
        // returns 0 until a list arrives.
        if (game_data_4 == null)
        {
            game_data_4 = new init_4_Server_selection_Data();
        }
        Log.log(original_Operation_records);
    }


    public void init()
    {
        // The exit button is created only once. Its callback reaches exit_button_BlackCall by
        // method name, so renaming that method breaks the button.
        if (exitButton == null)
        {
            exitButton = GameAuxiliary.addExitButton(gameObject, UIAnchor.Side.TopRight, false, new Vector2(-30, 0), 64);
            exitButton.GetComponent<ExitButton>().setExitButtonBlack(this, "exit_button_BlackCall");
        }
        //模拟数据
        for (int i = 0; i < 20; i++)
        {
            int tempId = 100;
            Have_Role_Data.Add(tempId);
        }
        Log.warn("模拟数据创建完毕 Have_Role_Data == " + Have_Role_Data.Count);
        CurrPage = 1;
        initPage(CurrPage);
        // Also programmatically clicks the area of the selected server, so the right panel is
        // filled before the refresh timer starts.
        create_server_area_choose_list();

        Open_And_Close(true);
    }

    public void Open_And_Close(bool isOpen)
    {
        // Each true call registers a new timer and overwrites event_number, so true and false
        // calls must alternate or an earlier timer can no longer be removed.
        if (isOpen)
        {
            Log.warn("开始周期性刷新服务器列表");
            GameInit.initConnect(UtilConnection.getServerIP(ServerType.MainServer), 80);

            // The timer calls getBaseUrl_Net on each firing; 999 is passed through unchanged to
            // addTimeCount.
            TimeCount tempTC_3 = new TimeCount(3, TIMECOUNT_TYPE.TC_T_REAL);
            tempTC_3.CallBackAction = getBaseUrl_Net;
            event_number = InvokeManager.addTimeCount(tempTC_3, 999);
        }
        else
        {
            Log.warn("销毁服务器刷新事件");
            InvokeManager.removeTimeCount(event_number);
        }

    }

    /// <summary>
    /// 上次登录 按钮槽点
    /// </summary>
    public void last_landing_button_BlackCall()
    {
        Debug.LogError("上次登陆按钮回调方法");

    }

    /// <summary>
    /// 退出按钮
    /// </summary>
    public void exit_button_BlackCall()
    {
        Debug.LogError("退出按钮");

        // Pops the previous scene, hands this screen's data to GameVariable.Game_Data_03 and
        // refreshes that scene's plate 3. The timer is removed before Destroy so getBaseUrl_Net
        // stops being scheduled for this object.
        init_3_game_landing temp_ld = SceneManagers.popScene().GetComponent<init_3_game_landing>();
        GameVariable.Game_Data_03.init(game_data_4);// 刷新数据

        temp_ld.Plate_refresh_controller(3);
        InvokeManager.removeTimeCount(event_number);
        event_number = -1;
        Destroy(gameObject);

    }

    /// <summary>
    /// 创建特殊按钮
    /// </summary>
    public void caeate_special_Button()
    {
        // The special buttons are made once and are not stored in cell_Box_left, so
        // init_Cell_Box_left never destroys them. They are bound by method name to their own
        // callbacks instead of Method_Alias, so their first and Max stay 0.
        if (special_Button_01 == null)
        {
            special_Button_01 = NGUITools.AddChild(Area_cell_list.gameObject, Area_Choose_button_Cell);
            special_Button_01.name = "50";
            init_Area_Choose_button_Cell tempApw = special_Button_01.GetComponent<init_Area_Choose_button_Cell>();
            tempApw.set_Button_Label("拥有角色");
            tempApw.button_worke_State = Sever_Area_Button_Worke_State.Have_Role;

            EventDelegate DL = new EventDelegate(this, "special_button_01_BlackCall");
            tempApw.change_button_BlackCall(DL);
        }
        if (special_Button_02 == null)
        {
            special_Button_02 = NGUITools.AddChild(Area_cell_list.gameObject, Area_Choose_button_Cell);
            special_Button_02.name = "60";
            init_Area_Choose_button_Cell tempApw_02 = special_Button_02.GetComponent<init_Area_Choose_button_Cell>();
            tempApw_02.set_Button_Label("推  荐");
            tempApw_02.button_worke_State = Sever_Area_Button_Worke_State.recommended;
            EventDelegate DL02 = new EventDelegate(this, "special_button_02_BlackCall");
            tempApw_02.change_button_BlackCall(DL02);
        }
    }

    /// <summary>
    /// 获取区的数量
    /// </summary>
    public int get_Regional_umber()
    {
        if (game_data_4.Servers_Box == null)
        {
            return 0;
        }
        else if (game_data_4.Servers_Box.Count == 0)
        {
            return 0;
        }
        int sever_Number = game_data_4.Servers_Box.Count;
        int area_Quantity = (sever_Number / tools_Static_Statement.Sever_single_page_number_Max);

        if (sever_Number % tools_Static_Statement.Sever_single_page_number_Max != 0)
        {
            area_Quantity += 1;
            return area_Quantity;
        }
        else
        {
            return area_Quantity;
        }
    }

    /// <summary>
    /// 拥有角色
    /// </summary>
    public void special_button_01_BlackCall()
    {
        Log.warn("拥有人物");

        // Shows the have-role panel, then resets its six cells to hidden before changePage
        // activates the rows of page 1. MaxPage is left as initPage last set it.
        Switch_plate(1);

        //生成有角色的视窗
        init_Have_Role_windows();
        area_Operation_records = 50;
        set_button_state_pic(area_Operation_records);
        CurrPage = 1;
        changePage();
    }

    /// <summary>
    /// 推荐服务器
    /// </summary>
    public void special_button_02_BlackCall()
    {
        Log.warn("推荐服务器");

        // Uses key 60 and clears the right cells, then shows at most 12 recommended servers (the
        // loop breaks at index 12). A null result leaves the panel empty.
        Switch_plate(2);
        area_Operation_records = 60;
        set_button_state_pic(area_Operation_records);
        init_cell_Box_Right();
        //生成推荐视窗
        List<WWServers> recommend_DAta = Util_sever_tools.recommend_server_Box(game_data_4.Servers_Box);

        if (recommend_DAta == null)
        {
            return;
        }
        //生成推荐视窗
        for (int i = 0; i < recommend_DAta.Count; i++)
        {
            if (i < 12)
            {
                GameObject tempObj = NGUITools.AddChild(Server_cell_list.gameObject, Server_Choose_button_Cell);
                tempObj.name = (2000 - i).ToString();
                init_Server_Choose_button_Cell tempASC = tempObj.GetComponent<init_Server_Choose_button_Cell>();

                tempASC.Method_Alias = Server_button_BlackCall;
                WWServers tempWWs = recommend_DAta[i];
                string nameStr = tempWWs.AreaName + " " + tempWWs.Name;
                tempASC.set_Setver_Name(nameStr);
                Util_sever_tools.set_ServerStatus_Pic(tempWWs.Status, tempASC.Setver_Stater_pic);
                tempASC.Servers_Data = tempWWs;
                cell_Box_Right.Add(tempObj);
                // Highlights the cell of the selected server by Id; currently_selected_sever_Data
                // must be non-null here.
                if (game_data_4.currently_selected_sever_Data.Id == tempASC.Servers_Data.Id)
                {
                    tempASC.Restore_default_color(true);
                }
                else
                {
                    tempASC.Restore_default_color(false);
                }
            }
            else
            {
                break;
            }
        }
        Server_cell_list.repositionNow = true;
    }


    /// <summary>
    /// 服务器 选择按钮回调
    /// </summary>
    public void Server_button_BlackCall(int begin, int end, int Representative_Page)
    {
        Switch_plate(2);
        area_Operation_records = Representative_Page;
        first = begin;
        Max = end;

        create_Server_Choose_button_List();
        set_button_state_pic(Representative_Page);
    }

    /// <summary>
    /// 生成服务器区域选择按钮列表
    /// </summary>
    public void create_server_area_choose_list()
    {
        // Destroys and forgets earlier area cells, so the reuse branch below finds an empty list
        // and every area button is a fresh instance.
        init_Cell_Box_left();

        //1.先生成特殊按钮
        caeate_special_Button();

        //2.剩余的按按钮个数生成区的按钮
        int Regional_umber = get_Regional_umber();
        for (int i = 0; i < Regional_umber; i++)
        {
            GameObject tempObj = null;

            if (i < cell_Box_left.Count)
            {
                tempObj = cell_Box_left[i];
            }
            else
            {
                tempObj = NGUITools.AddChild(Area_cell_list.gameObject, Area_Choose_button_Cell);
                cell_Box_left.Add(tempObj);
            }


            NGUITools.SetActive(tempObj, true);

            // Area buttons get zero-based Representative_Page values, which match both the keys
            // set_button_state_pic compares and the page numbers from Where_Is_The_One_Page.
            tempObj.name = (i + 100).ToString();
            init_Area_Choose_button_Cell tempApw = tempObj.GetComponent<init_Area_Choose_button_Cell>();

            tempApw.Representative_Page = i;
            tempApw.Method_Alias = Server_button_BlackCall;
            // use_this_Button_BlackCall appends a click delegate, and init computes the button's
            // first and Max range and label; the programmatic click below depends on that range.
            tempApw.use_this_Button_BlackCall();
            tempApw.init();
        }

        Area_cell_list.repositionNow = true;

        // currently_selected_sever_Data must be non-null before this method runs.
        Log.warn("选中服务器ID == " + game_data_4.currently_selected_sever_Data.Id);

        //「单击区的按钮」
        int areaPage = Where_Is_The_One_Page(game_data_4.currently_selected_sever_Data.Id);
        GameObject tempOBJ = null;
        if (areaPage != -1)
        {
            tempOBJ = cell_Box_left[areaPage];
        }
        else if (cell_Box_left.Count > 0)
        {
            tempOBJ = cell_Box_left[cell_Box_left.Count - 1];
        }
        init_Area_Choose_button_Cell tempApw_1 = tempOBJ != null ? tempOBJ.GetComponent<init_Area_Choose_button_Cell>() : null;
        if (tempApw_1 != null)
        {
            tempApw_1.oneself_button_Black_Call();
        }
    }

    //翻页按钮
    public void changePage()
    {
        Log.warn("翻页按钮逻辑开始++++++++++++++++++++++++++++++");

        // 1.根据翻页情况确定数据源坐标值
        int init_i = (CurrPage - 1) * Have_Role_Pag_Max;

        if (init_i > Have_Role_Data.Count)
        {
            init_i = Have_Role_Data.Count;
        }
        int max_i = init_i + Have_Role_Pag_Max;

        if (max_i > Have_Role_Data.Count)
        {
            max_i = Have_Role_Data.Count;
        }
        Log.warn("init_i  == " + init_i);
        Log.warn("max_i  == " + max_i);

        //对单元格进行缩和显示操作
        for (int i = 0; i < Have_Role_Pag_Max; i++)
        {
            GameObject cellBox = Have_Role_Cell_Box[i];

            int tempIndex = i + init_i;
            if (tempIndex < max_i)
            {
                if (tempIndex < Have_Role_Data.Count)
                {
                    NGUITools.SetActive(cellBox, true);
                }

            }
            else
            {
                NGUITools.SetActive(cellBox, false);
            }
            Have_Role_windows_cell_List.repositionNow = true;
        }

    }

    /// <summary>
    /// 翻页数据初始化计算
    /// </summary>
    public void initPage(int showPag)
    {
        MaxPage = 0;
        CurrPage = showPag;

        if (Have_Role_Data.Count > 0 && Have_Role_Data.Count % Have_Role_Pag_Max == 0)
        {
            MaxPage = Have_Role_Data.Count / Have_Role_Pag_Max;
        }
        else
        {
            MaxPage = Have_Role_Data.Count / Have_Role_Pag_Max + 1;
        }

        Log.warn("当前页数 == " + CurrPage);
        Log.warn("最大页数 == " + MaxPage);
    }

    /// <summary>
    /// 子服务器选择按钮回调
    /// </summary>
    public void Server_button_BlackCall(WWServers date)
    {
        if (date != null)
        {
            Log.warn("以服务器选择按钮入口开始执行游戏服务器登录++++++++++++++++++++++++++++++++++++");
            // Stops the list refresh before switching the connection to the chosen server; a
            // failed login restarts it in user_tokenLogin_Net_BlackCall.
            Open_And_Close(false);
            game_data_4.currently_selected_sever_Data = date;
            game_data_4.Is_Refresh = true;
            // 1. 获取 游戏服务器IP,端口，地址
            // 2.连接
            // 3.登录
            // 4.进入背包场景

            if (game_data_4.currently_selected_sever_Data == null)
            {
                Log.warn("没有选中的服务器.....");
                return;
            }

            string urlStr = game_data_4.currently_selected_sever_Data.Url;

            Log.warn("分服务器地址 == " + urlStr);

            // Connects to the server's Url on port 8000, then sends user.tokenLogin with
            // otherUserId 0 and waits for the reply callback.
            GameInit.initConnect(urlStr, 8000);

            JsonCommand jsons = new JsonCommand("user.tokenLogin");
            jsons.appendParam("otherUserId", 0);

            GameAuxiliary.sendDataWait(jsons, user_tokenLogin_Net_BlackCall);
        }
    }

    /// <summary>
    /// 登录结果反馈
    /// </summary>
    public bool user_tokenLogin_Net_BlackCall(ReceiveData data)
    {
        // On success, records the current ServerIp as the game server and pushes this scene
        // (passing false) before creating and initialising the 7_Backpack scene. On failure,
        // restarts the refresh timer so the user can pick again.
        if (data.isSuccess())
        {
            UtilConnection.addServerIPLists(ServerType.GameServer, UtilConnection.ServerIp);
            SceneManagers.pushScene(gameObject, false);
            GameAuxiliary.createScene("7_Backpack").GetComponent<init_7_Backpack>().init();
        }
        else
        {
            Open_And_Close(true);
        }
        return data.isSuccess();
    }


    /// <summary>
    /// 创建服务器区域选择按钮列表
    /// </summary>
    public void create_Server_Choose_button_List()
    {
        init_cell_Box_Right();
        int maxCount = game_data_4.Servers_Box.Count;

        if (maxCount == 0)
        {
            return;
        }

        // Clamps the range end to the list and writes it back into Max. For example, 25 servers
        // with area 2 (first 21, Max 30) give Max 25 and indices 20 to 24.
        if (maxCount < Max)
        {
            Max = maxCount;
        }
        //根据 区的值确定服务器的数量  生成 子服务器选择按钮
        for (int i = first - 1; i < Max; i++)
        {

            GameObject tempObj = NGUITools.AddChild(Server_cell_list.gameObject, Server_Choose_button_Cell);
            // Cells are named 2000 - index; the same scheme names the recommended cells.
            tempObj.name = (2000 - i).ToString();
            init_Server_Choose_button_Cell tempASC = tempObj.GetComponent<init_Server_Choose_button_Cell>();

            tempASC.Method_Alias = Server_button_BlackCall;
            WWServers tempWWs = game_data_4.Servers_Box[i];
            string nameStr = tempWWs.AreaName + " " + tempWWs.Name;
            tempASC.set_Setver_Name(nameStr);
            Util_sever_tools.set_ServerStatus_Pic(tempWWs.Status, tempASC.Setver_Stater_pic);
            tempASC.Servers_Data = tempWWs;

            cell_Box_Right.Add(tempObj);
            if (game_data_4.currently_selected_sever_Data.Id == tempASC.Servers_Data.Id)
            {
                tempASC.Restore_default_color(true);
            }
            else
            {
                tempASC.Restore_default_color(false);
            }
        }
        Server_cell_list.repositionNow = true;
    }

    /// <summary>
    /// 定位 区的Id 是 哪一个 ServerPage
    /// </summary>
    public int Where_Is_The_One_Page(int Serevrs_Id)
    {
        int socket_number = 0;
        foreach (WWServers temp in game_data_4.Servers_Box)
        {
            if (temp.Id == Serevrs_Id)
            {
                int One_Page = socket_number / tools_Static_Statement.Sever_single_page_number_Max;
                return One_Page;
            }
            socket_number++;
        }
        return -1;
    }

    /// <summary>
    /// 周期性的接口请求接口
    /// </summary>
    public void getBaseUrl_Net()
    {
        Log.log("发起服务器列表刷新+++++++++++++++++++++");
        JsonCommand json = new JsonCommand("system.getBaseUrl");
        json.appendParam("platformType", 1);
        GameAuxiliary.sendData(GameAuxiliary.addTokenId(json));
    }

    /// <summary>
    /// 取得最新服务器信息
    /// </summary>
    public bool getBaseUrl_Net_Ok(ReceiveData data)
    {

        // A failed reply leaves the stored lists untouched. A successful one empties both lists
        // first, so any list whose node is absent stays empty rather than keeping old entries.
        if (data.isSuccess())
        {
            Log.warn("4号界面开始更新服务器数据");
            JsonReceiveData json = (JsonReceiveData)data;
            if (game_data_4.Servers_Box == null)
            {
                game_data_4.Servers_Box = new List<WWServers>();
            }
            else
            {
                game_data_4.Servers_Box.Clear();
            }

            if (game_data_4.My_Servers_box == null)
            {
                game_data_4.My_Servers_box = new List<WWServers>();
            }
            else
            {
                game_data_4.My_Servers_box.Clear();
            }

            if (UtilJson.hasNode(json.Data, "serverId"))
            {
                game_data_4.serverId = UtilJson.getInt(json.Data, "serverId");
            }
            if (UtilJson.hasNode(json.Data, "recServerId"))
            {
                game_data_4.recServerId = UtilJson.getInt(json.Data, "recServerId");
            }
            // Both lists are replaced by new objects parsed from the reply; the area and server
            // buttons are not rebuilt here.
            if (UtilJson.hasNode(json.Data, "loginServers"))
            {
                game_data_4.My_Servers_box = UtilJsonData.get_loginServers_data(json);
            }

            if (UtilJson.hasNode(json.Data, "ServerGame"))
            {
                game_data_4.Servers_Box = UtilJsonData.get_serversareaName_data(json);
            }

        }

        return data.isSuccess();

    }

    /// <summary>
    /// 刷新拥有角色视窗
    /// </summary>
    public void init_Have_Role_windows()
    {

        // Hides existing cells, then ensures six exist, each named 1000 + i and left hidden for
        // changePage to reveal.
        init_Have_Role_Cell_Box();
        //初始化单元格

        for (int i = 0; i < 6; i++)
        {
            GameObject tempObj = null;
            if (i < Have_Role_Cell_Box.Count)
            {
                tempObj = Have_Role_Cell_Box[i];
            }
            else
            {
                tempObj = NGUITools.AddChild(Have_Role_windows_cell_List.gameObject, Have_Role_Cell);
                Have_Role_Cell_Box.Add(tempObj);
            }
            NGUITools.SetActive(tempObj, false);
            tempObj.name = (1000 + i).ToString();
        }
        Have_Role_windows_cell_List.repositionNow = true;
    }

    public void init_Have_Role_Cell_Box()
    {
        if (Have_Role_Cell_Box == null)
        {
            Have_Role_Cell_Box = new List<GameObject>();
        }
        else
        {
            foreach (GameObject temp in Have_Role_Cell_Box)
            {
                NGUITools.SetActive(temp, false);
            }
        }
    }

    public void init_Cell_Box_left()
    {
        // Clearing keeps the list object but destroys every area cell in it; the special buttons
        // are outside the list and survive.
        if (Cell_Box_left == null)
        {
            cell_Box_left = new List<GameObject>();
        }
        else
        {
            foreach (GameObject temp in cell_Box_left)
            {
                Destroy(temp);
            }
            cell_Box_left.Clear();
        }
    }

    public void init_cell_Box_Right()
    {
        if (cell_Box_Right == null)
        {
            cell_Box_Right = new List<GameObject>();
        }
        else
        {
            foreach (GameObject temp in cell_Box_Right)
            {
                Destroy(temp);
            }
            cell_Box_Right.Clear();
        }
    }

    /// <summary>
    /// 控制不同面板的显示 1 拥有角色，  2 选择服务器
    /// </summary>
    public void Switch_plate(int type)
    {
        // Type 1 shows the have-role panel. Type 2 and any other value show the server panel.
        switch (type)
        {
            case 1:
                NGUITools.SetActive(Right_windows, false);
                NGUITools.SetActive(Have_Role_windows, true);
                break;
            case 2:
                NGUITools.SetActive(Right_windows, true);
                NGUITools.SetActive(Have_Role_windows, false);
                break;
            default:
                NGUITools.SetActive(Right_windows, true);
                NGUITools.SetActive(Have_Role_windows, false);
                break;

        }
    }

    /// <summary>
    /// 设置按钮状态图片
    /// </summary>
    public void set_button_state_pic(int Representative_Page)
    {
        if (Representative_Page == 50)
        {
            init_Area_Choose_button_Cell tempApu = special_Button_01.GetComponent<init_Area_Choose_button_Cell>();
            tempApu.is_Select = true;
            tempApu.set_button_pic(true);
        }
        else
        {
            init_Area_Choose_button_Cell tempApu = special_Button_01.GetComponent<init_Area_Choose_button_Cell>();
            tempApu.is_Select = false;
            tempApu.set_button_pic(false);
        }

        if (Representative_Page == 60)
        {
            init_Area_Choose_button_Cell tempApu = special_Button_02.GetComponent<init_Area_Choose_button_Cell>();
            tempApu.is_Select = true;
            tempApu.set_button_pic(true);
        }
        else
        {
            init_Area_Choose_button_Cell tempApu = special_Button_02.GetComponent<init_Area_Choose_button_Cell>();
            tempApu.is_Select = false;
            tempApu.set_button_pic(false);
        }

        foreach (GameObject temp in cell_Box_left)
        {
            init_Area_Choose_button_Cell tempAcc = temp.GetComponent<init_Area_Choose_button_Cell>();
            if (tempAcc.Representative_Page == Representative_Page)
            {
                tempAcc.is_Select = true;
                tempAcc.set_button_pic(true);
            }
            else
            {
                tempAcc.is_Select = false;
                tempAcc.set_button_pic(false);
            }
        }
    }
}
