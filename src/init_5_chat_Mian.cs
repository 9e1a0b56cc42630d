/*
 * Drives the chat main screen. It toggles the simple chat window on or off and pops up the chat
 * detail label with its pop_up animation. It also opens or closes the channel-settings window,
 * which it adds as a child of the object named Show. Start preloads the database through
 * GameInit.initDatabase.
 */
using UnityEngine;
using WW;

public class init_5_chat_Mian : MonoBehaviour
{
    /// <summary>
    /// 简单百宝箱视窗容器
    /// </summary>
    public GameObject Simple_easy_chat_windows;

    public UISprite black_pic;

    public UIPanel Scroll_View_Panel;
    /// <summary>
    /// 单元格的格子 ： 用于放置不同大小的单元格
    /// </summary>
    public UIGrid cell_list;
    /// <summary>
    /// 简单百宝箱的单元格
    /// </summary>
    public GameObject simpel_easy_chat_cell;

    /// <summary>
    /// 频道设置 窗口
    /// </summary>
    private GameObject init_Channel_set_windos;
    /// <summary>
    /// 频道设置 窗口 单元格
    /// </summary>
    public GameObject init_Channel_set_windos_cell;

    //对话框详细标签 聊天内容的物体
    public GameObject Details_chat_windows_Laber;

    // Use this for initialization
    void Start()
    {
        //加载数据库
        GameInit.initDatabase();
        Log.warn("数据表预加载完成");
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 弹出聊天内容框
    /// </summary>
    public void pop_up_Details_chat_windows_Laber()
    {
        if (Details_chat_windows_Laber != null)
        {
            // Activated before the animation call so the label is active when its pop_up animation
            // begins.
            NGUITools.SetActive(Details_chat_windows_Laber, true);
            Details_chat_windows_Laber.GetComponent<init_Details_chat_windows_Laber>().Animation_machine(Details_chat_windows_Laber_Animation_machine_type.pop_up);

        }
        else
        {
            Log.warn("聊天详细框物体是无效的");
        }
    }

    //设置频道按钮
    public void chat_set_button_balckCall()
    {

        Log.warn("聊天频道设置");

        // Acts as a toggle. An existing window destroys itself, and the field is not reset here;
        // Unity's overloaded equality makes a destroyed object compare equal to null, so the next
        // press builds a new window.
        if (init_Channel_set_windos != null)
        {
            init_Channel_Eet_set_windos temp_cesw = init_Channel_set_windos.GetComponent<init_Channel_Eet_set_windos>();
            if (temp_cesw != null)
            {
                temp_cesw.delete_windows();
            }
        }
        else
        {
            // GameObject.Find searches only active objects by name. If Show is absent, a warning
            // is logged and no window is made.
            GameObject tempLAYER = GameObject.Find("Show");
            if (tempLAYER != null)
            {
                init_Channel_set_windos = NGUITools.AddChild(tempLAYER, init_Channel_set_windos_cell);
                // The window is placed at a fixed local offset under Show before its buttons are
                // built.
                init_Channel_set_windos.transform.localPosition = new Vector3(10, 42, 0);
                init_Channel_set_windos.GetComponent<init_Channel_Eet_set_windos>().init();
            }
            else
            {
                Log.warn("show_Layer 获取失败!!");
            }
        }
    }

    /// <summary>
    /// 退出按钮回调
    /// </summary>
    public void exti_button_BlackCall()
    {
        Debug.LogError("退出按钮");
    }

    //隐藏简单百宝箱
    public void hidden_Simple_easy_chat_windows()
    {
        if (Simple_easy_chat_windows != null)
        {
            NGUITools.SetActive(Simple_easy_chat_windows, false);
        }
    }

    //激活简单百宝箱
    public void activation_Simple_easy_chat_windows()
    {
        if (Simple_easy_chat_windows != null)
        {
            NGUITools.SetActive(Simple_easy_chat_windows, true);
        }
    }
}
