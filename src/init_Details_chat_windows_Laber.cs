/*
 * Runs the detailed chat panel. It builds one channel tab per configured name and keeps the sent
 * message cells in order for init_Plate_arranged to stack. It slides itself, and with the
 * special-input window, by adding TweenPosition components. is_use_special_windows records whether
 * the panel is raised with that window open: up_move sets it and down_move and high_recovery clear
 * it. insert_special_content_button and exit_button_balckCall branch on it. Each animation case
 * first removes any TweenPosition, and the slide-out cases finish in
 * recycling_Animation_BalckCall, which deactivates the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WW;

public class init_Details_chat_windows_Laber : MonoBehaviour
{
    public GameObject chat_window_component; // 属于聊天主界面的组件
    public UIGrid chat_type_button_list;
    public GameObject chat_type_button_cell;
    /// <summary>
    /// Tab objects created by add_Chat_channel_button, in creation order.
    /// </summary>
    private List<GameObject> chat_type_button_box;

    public GameObject Channel_set_button; // 频道设置时的按钮

    /// <summary>
    /// Tween currently moving the panel; the end callbacks destroy it and set it back to null.
    /// </summary>
    private TweenPosition TweenPosition_cache;

    public GameObject chat_message_unit_cell;
    public init_Plate_arranged chat_message_unit_cell_List;
    public UIInput Input_Chat;

    // 表示特殊符号输入窗口
    public GameObject special_information_input_windows;

    // 当前正在使用的频道
    GameObject Using_channels_button;
    /// <summary>
    /// Public so each tab can read and replace the record of which tab is open.
    /// </summary>
    public GameObject Using_channels_button1 { get => Using_channels_button; set => Using_channels_button = value; }

    // 聊天框box
    List<GameObject> chat_message_unit_cell_Box;

    // 是否动用了 特殊符号输入窗口
    bool is_use_special_windows = false;

    void Start()
    {
        init();
    }
    void Update()
    {
    }

    public void init()
    {
        // Both lists must exist before add_Chat_channel_button fills one, and that call records
        // the first tab before set_Channel_set_button reads it.
        init_Chat_type_button_box(); // 初始化聊天框的坐标框
        init_chat_message_unit_cell_Box(); // 聊天单元框

        add_Chat_channel_button();
        set_Channel_set_button(Using_channels_button1,false);
    }

    // 录制语音 按钮回调
    public void recording_voice_button_BlakcCall()
    {
        WW.Log.warn("录制语音");
    }
    // 插入特殊内容 按钮回调
    public void insert_special_content_button()
    {
        WW.Log.warn("插入特殊内容");

        if (special_information_input_windows != null)
        {
            // 开启 或者 关闭 特殊符号输入窗口
            if (!this.is_use_special_windows)
            {
                init_special_information_input_windows scripts = special_information_input_windows.GetComponent<init_special_information_input_windows>();

                if (scripts != null)
                {
                    NGUITools.SetActive(special_information_input_windows, true);
                    // init rebuilds the function buttons each time, destroying the previous set
                    // first.
                    scripts.init();
                    scripts.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.up_move);
                    this.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.up_move);
                }
                else
                {
                    WW.Log.warn("控制脚本获取失败");
                }
            }
            else
            {
                init_special_information_input_windows scripts = special_information_input_windows.GetComponent<init_special_information_input_windows>();

                if (scripts != null)
                {
                    NGUITools.SetActive(special_information_input_windows, true);
                    // The special window is initialized again even when closing, so its first
                    // button is reselected.
                    scripts.init();
                    scripts.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.down_move);
                    this.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.down_move);
                }
                else
                {
                    WW.Log.warn("控制脚本获取失败");
                }
            }
        }
        else
        {
            WW.Log.warn("找不到 特殊符号输入窗口, 请检查泛型链接是否已经断开");
        }
    }

    // 发送聊天信息 按钮回调
    public void send_chat_button_BlackCall()
    {
        WW.Log.warn("发送聊天信息");

        // Null or empty input only logs a warning; nothing is added.
        if (Input_Chat.value != null && !(Input_Chat.value.Equals("")))
        {
            // 复制一个对象过来
            GameObject cache = NGUITools.AddChild(chat_message_unit_cell_List.gameObject, chat_message_unit_cell);
            init_chat_message_unit chat_message_unit_cell_Script = cache.GetComponent<init_chat_message_unit>();
            chat_message_unit_cell_Script.init();
            chat_message_unit_cell_Script.set_Cahts_Labe(Input_Chat.value);

            // 记录这个物体到 聊天框box里面
            cache.name = (1000 + chat_message_unit_cell_Box.Count + 1).ToString();
            chat_message_unit_cell_Box.Add(cache);

            // 清除用户的输入
            Input_Chat.value = "";

            // 重整 cell 的排序
            chat_message_unit_cell_List.Rearrange_Object(chat_message_unit_cell_Box);
        }
        else
        {
            WW.Log.warn("文本框内容不符合要求");
        }
    }

    // 退出按钮
    public void exit_button_balckCall()
    {
        // 如果使用的 是特殊窗口时点击退出 执行的逻辑
        if (!this.is_use_special_windows)
        {
            this.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.recycling);
        }
        else
        {
            this.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.high_recovery);
            init_special_information_input_windows scripts = special_information_input_windows.GetComponent<init_special_information_input_windows>();

            if (scripts != null)
            {
                NGUITools.SetActive(special_information_input_windows, true);
                scripts.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.down_move);
                this.is_use_special_windows = false;   
            }
        }
    }

    // 动画机制
    public void Animation_machine(Details_chat_windows_Laber_Animation_machine_type type)
    {
        switch (type)
        {
            // Slides in from x -676 to x -230 at y -17 over 0.3 seconds, then
            // jump_Animation_BlackCall hides the simple chat window.
            case Details_chat_windows_Laber_Animation_machine_type.pop_up:

                    // 方案 2 使用 TweenPosition 执行缓动
                    TweenPosition cache = this.gameObject.GetComponent<TweenPosition>();
                    // Any tween left from an earlier slide is removed so only the new one drives
                    // the position.
                    if (cache != null) { GameObject.Destroy(cache); }

                    TweenPosition_cache = this.gameObject.AddComponent<TweenPosition>();
                    TweenPosition_cache.from = new Vector3(-676f, -17f, 0f);
                    TweenPosition_cache.to = new Vector3(-230f, -17f, 0f);
                    TweenPosition_cache.style = UITweener.Style.Once;
                    TweenPosition_cache.duration = 0.3f;
                    TweenPosition_cache.delay = 0f;
                    // Bound by method name, so the callback must stay public, parameterless and
                    // void under this exact name.
                    EventDelegate TweenPosition_Notify_end = new EventDelegate(this, "jump_Animation_BlackCall");
                    TweenPosition_cache.onFinished.Add(TweenPosition_Notify_end);
                    TweenPosition_cache.PlayForward();

                break;
            // The simple chat window is reactivated at once, before the slide-out starts.
            case Details_chat_windows_Laber_Animation_machine_type.recycling:


                // 恢复 聊天界面 准备接受  精简 从新显示  聊天框
                if (chat_window_component != null)
                {
                    init_5_chat_Mian scripts = chat_window_component.GetComponent<init_5_chat_Mian>();

                    if (scripts != null)
                    {
                        scripts.activation_Simple_easy_chat_windows();
                    }
                }

                // 方案 2 使用 TweenPosition 执行缓动
                TweenPosition_cache = this.gameObject.GetComponent<TweenPosition>();
                if (TweenPosition_cache != null) { GameObject.Destroy(TweenPosition_cache); }

                TweenPosition_cache = this.gameObject.AddComponent<TweenPosition>();
                // Reverse of pop_up: x -230 back to -676, after which the panel is deactivated.
                TweenPosition_cache.from = new Vector3(-230f, -17f, 0f);
                TweenPosition_cache.to = new Vector3(-676f, -17f, 0f);
                TweenPosition_cache.style = UITweener.Style.Once;
                TweenPosition_cache.duration = 0.3f;
                TweenPosition_cache.delay = 0f;
                EventDelegate TweenPosition_Notify_end_02 = new EventDelegate(this, "recycling_Animation_BalckCall");
                TweenPosition_cache.onFinished.Add(TweenPosition_Notify_end_02);
                TweenPosition_cache.PlayForward();


                break;
            // Raises the panel from y -17 to y 210 with no end callback; it stays active and
            // marked as raised.
            case Details_chat_windows_Laber_Animation_machine_type.up_move:

                TweenPosition_cache = this.gameObject.GetComponent<TweenPosition>();
                if (TweenPosition_cache != null) { GameObject.Destroy(TweenPosition_cache); }

                TweenPosition_cache = this.gameObject.AddComponent<TweenPosition>();
                TweenPosition_cache.from = new Vector3(-230f, -17f, 0f);
                TweenPosition_cache.to = new Vector3(-230f, 210f, 0f);
                TweenPosition_cache.style = UITweener.Style.Once;
                TweenPosition_cache.duration = 0.3f;
                TweenPosition_cache.delay = 0f;
                TweenPosition_cache.PlayForward();
                this.is_use_special_windows = true;

                break;
            // Lowers the panel from y 210 back to y -17 and clears the raised flag.
            case Details_chat_windows_Laber_Animation_machine_type.down_move:

                TweenPosition_cache = this.gameObject.GetComponent<TweenPosition>();
                if (TweenPosition_cache != null) { GameObject.Destroy(TweenPosition_cache); }

                TweenPosition_cache = this.gameObject.AddComponent<TweenPosition>();
                TweenPosition_cache.from = new Vector3(-230f, 210f, 0f);
                TweenPosition_cache.to = new Vector3(-230f, -17f, 0f);
                TweenPosition_cache.style = UITweener.Style.Once;
                TweenPosition_cache.duration = 0.3f;
                TweenPosition_cache.delay = 0f;
                TweenPosition_cache.PlayForward();
                this.is_use_special_windows = false;

                break;
            // Slide-out used when raised: it keeps y 210 and moves x from -230 to -676, then
            // deactivates like recycling.
            case Details_chat_windows_Laber_Animation_machine_type.high_recovery:

                TweenPosition_cache = this.gameObject.GetComponent<TweenPosition>();
                if (TweenPosition_cache != null) { GameObject.Destroy(TweenPosition_cache); }

                // 恢复 聊天界面 准备接受 精简 聊天框
                if (chat_window_component != null)
                {
                    init_5_chat_Mian scripts = chat_window_component.GetComponent<init_5_chat_Mian>();

                    if (scripts != null)
                    {
                        scripts.activation_Simple_easy_chat_windows();
                    }
                }

                TweenPosition_cache = this.gameObject.AddComponent<TweenPosition>();
                TweenPosition_cache.from = new Vector3(-230f, 210f, 0f);
                TweenPosition_cache.to = new Vector3(-676f, 210f, 0f);
                TweenPosition_cache.style = UITweener.Style.Once;
                TweenPosition_cache.duration = 0.3f;
                TweenPosition_cache.delay = 0f;
                EventDelegate TweenPosition_Notify_end_03 = new EventDelegate(this, "recycling_Animation_BalckCall");
                TweenPosition_cache.onFinished.Add(TweenPosition_Notify_end_03);
                TweenPosition_cache.PlayForward();
                this.is_use_special_windows = false;

                break;
            default:

                break;
        }
    }

    // 一般都是被 动画 通知 执行回调的 .所以  不需要 我们对外. 因此 要遵循 回调格式 ( 无参 + 无返回 ) 
    public void jump_Animation_BlackCall()
    {
        if(chat_window_component != null)
        {
            init_5_chat_Mian scripts = chat_window_component.GetComponent<init_5_chat_Mian>();
            if (scripts != null)
            {
                scripts.hidden_Simple_easy_chat_windows();
            }
        }

        // Drops the finished tween so the next animation starts without a leftover component.
        if (TweenPosition_cache != null)
        {
            GameObject.Destroy(TweenPosition_cache);
            TweenPosition_cache = null;
        }
    }
    public void recycling_Animation_BalckCall()
    {
        if (TweenPosition_cache != null)
        {
            GameObject.Destroy(TweenPosition_cache);
            TweenPosition_cache = null;
        }

        // Deactivating the panel ends both slide-out cases.
        NGUITools.SetActive(this.gameObject, false);
    }


    // 初始化 
    public void init_Chat_type_button_box()
    {
        // Only references are cleared here; tab objects already created remain under the grid.
        if (chat_type_button_box == null)
        {
            chat_type_button_box = new List<GameObject>();
        }
        else
        {
            chat_type_button_box.Clear();
        }
    }
    // 创建聊天频道按钮
    public void add_Chat_channel_button()
    {

        // Tab i gets channel type (Chat_Channel_Type)i, so the order of Details_chat_button_Name
        // must match the enum order.
        for (int i = 0; i < WW.tools_Static_Statement.Details_chat_button_Name.Length; i++)
        {
            GameObject cache = NGUITools.AddChild(chat_type_button_list.gameObject, chat_type_button_cell);

            // 配置名称 和 开启模式以及 通道类型
            init_Details_chat_button script = cache.GetComponent<init_Details_chat_button>();
            if (script != null)
            {
                // The first tab starts opened and is recorded as the current channel; every other
                // tab starts closed.
                if(i == 0) { script.set_button_type(true); this.Using_channels_button1 = cache; }
                else     { script.set_button_type(false); }

                script.set_Chat_Channel_Type((Chat_Channel_Type)i);

                // 设置按钮 名称
                script.set_button_Label(WW.tools_Static_Statement.Details_chat_button_Name[i]);

                // 设置  物体名称
                cache.name = (1000 + i).ToString();

                // 记录到容器
                chat_type_button_box.Add(cache);
            }
            // 布局
            chat_type_button_list.repositionNow = true;
        }
    }

    // 聊天单元框的  数据存储容器
    public void init_chat_message_unit_cell_Box()
    {
        if (chat_message_unit_cell_Box == null)
        {
            chat_message_unit_cell_Box = new List<GameObject>();
        }
        else
        {
            // Unlike the tab list, existing message cells are destroyed before the list is
            // cleared.
            foreach (GameObject item in chat_message_unit_cell_Box)
            {
                GameObject.Destroy(item);
            }
            chat_message_unit_cell_Box.Clear();
        }
    }

    // 配置 - 的 展示状态
    public void set_Channel_set_button(GameObject Using_channels_button_CX,bool isOpen)
    {
        // Does nothing unless the settings button, a current tab and both scripts are all present.
        if (Channel_set_button != null)
        {
            if (Using_channels_button_CX != null)
            {
                init_Channel_set_button script = Channel_set_button.GetComponent<init_Channel_set_button>();
                if (script != null)
                {
                    init_Details_chat_button script02 = Using_channels_button_CX.GetComponent<init_Details_chat_button>();
                    if (script02 != null)
                    {
                        // 这块儿 的 real 频道 这 为 几乎 语音传输,这里进行 赋值  操作
                        string label_01 = "自动播放" + script02.button_Label.text + "语音";

                        // 替换 按钮的显示效果
                        script.set_button_label(label_01);
                        script.set_button_worke_type(WW.Chat_Channel_Type.voice);
                        script.set_button_type(isOpen);
                    }
                }
            }
        }
    }


}
