using System.Collections.Generic;
using UnityEngine;
using WW;

/// <summary>
/// 服务器选择 面板数据
/// </summary>
public class init_4_Server_selection_Data : MonoBehaviour
{
    /// <summary>
    /// 服务器列表数据容器
    /// </summary>
    public List<WWServers> Servers_Box = null;


    /// <summary>
    /// 我的服务器列表 数据容器
    /// </summary>
    public List<WWServers> My_Servers_box = null;

    /// <summary>
    /// 当前角色注册服务器Id
    /// </summary>
    public int serverId;

    /// <summary>
    /// 当前角色最后登录服务器 id
    /// </summary> 
    public int recServerId;

    /// <summary>
    /// 当前选中的服务器
    /// </summary>
    public WWServers currently_selected_sever_Data = null;

    /// <summary>
    /// 是 否刷新 选择按钮
    /// </summary>
    public bool Is_Refresh = true;



    /// <summary>
    /// 根据第3界面的信息初始化 自己
    /// </summary>
    public void init(init_3_game_landing_Data data)
    {
        // A null source leaves every field unchanged.
        if (data == null)
        {
            return;
        }
        // Takes the landing screen's list references, so both screens then share the same list
        // objects.
        this.Servers_Box = data.Servers_Box;
        this.My_Servers_box = data.My_Servers_box;
        this.serverId = data.serverId;
        this.recServerId = data.recServerId;
        this.Is_Refresh = data.Is_Refresh;
        this.currently_selected_sever_Data = data.currently_selected_sever_Data;
    }
}
