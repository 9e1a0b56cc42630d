/*
 * Builds and animates the special-input panel of the chat window. create_Function_plate destroys
 * any old function buttons and creates eight, each given a text key, a work state and a reference
 * back to this panel, then selects the first. Each per-function callback ends in button_switch, so
 * only the button clicked last shows as selected. The up and down tweens mirror the parent panel's
 * own, and Closed_area_BlackCall lowers both together.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using WW;

public class init_special_information_input_windows : MonoBehaviour
{
    public GameObject Details_chat_windows_Laber; // 窗口的上一级
    TweenPosition TweenPosition_cache;
    public GameObject State_keep_button;
    public UIGrid cell_list;
    GameObject button_has_been_selected;

    public GameObject Button_has_been_selected { get => button_has_been_selected; set => button_has_been_selected = value; }

    /// <summary>
    /// Function buttons from the last build; init_State_keep_button_cell_box destroys them before a
    /// rebuild.
    /// </summary>
    public ArrayList State_keep_button_cell_box;                // 容纳 执行任务等
    public List<GameObject> Functional_layers_Box;              // 容纳 功能层
    
    void Start()
    {
    }
    void Update()
    {
    }

    public void init()
    {
        create_Function_plate();
    }

    // 生成功能面板
    public void create_Function_plate()
    {
        init_State_keep_button_cell_box();

        // 初始化数据
        string[] Name_data = new string[] { "chat.expression_button",
                    "chat.convenient_language_button",
                    "chat.input_record_button",
                    "chat.item_button",
                    "chat.transformation_card_button",
                    "chat.summoning_button",
                    "chat.appellation_button",
                    "chat.task_button",
                    };

        // Matched to Name_data by index; the loop runs over Name_data, so both arrays must keep
        // the same length and order.
        State_keep_button_worke_state[] State_keep_button_Blakc = new State_keep_button_worke_state[] { State_keep_button_worke_state.task_button_blackCall,
                                                                                                            State_keep_button_worke_state.convenient_language,
                                                                                                            State_keep_button_worke_state.input_record,
                                                                                                            State_keep_button_worke_state.item,
                                                                                                            State_keep_button_worke_state.transformation_card,
                                                                                                            State_keep_button_worke_state.summoning,
                                                                                                            State_keep_button_worke_state.appellation,
                                                                                                            State_keep_button_worke_state.task
                                                                                                    };

        for (int i = 0; i < Name_data.Length; i++)
        {
            GameObject cache = NGUITools.AddChild(cell_list.gameObject, State_keep_button);
            init_State_keep_button scripts_01 = cache.GetComponent<init_State_keep_button>();

            // 初始化 表情模块
            cache.name = (1000 + i).ToString();
            State_keep_button_cell_box.Add(cache);
            // Label text is looked up from the key, not shown as the raw key.
            UtilLabel.getUILabelByUIText(scripts_01.button_label, Name_data[i]);
            scripts_01.set_button_worke_state((int)State_keep_button_Blakc[i]);
            scripts_01.set_my_button_BlakCall_chat_special_information();
            // Back-reference the button uses to reach this panel's callbacks.
            scripts_01.Special_information_input_windows = this.gameObject;
            // The first button is clicked in code so the panel opens with a selection.
            if(i == 0)
            {
                scripts_01.my_button_BlakCall_chat_special_information();
            }
        }

        cell_list.repositionNow = true;
    }

    // 保持 相应按钮
    public void init_State_keep_button_cell_box()
    {
        if (State_keep_button_cell_box == null)
        {
            State_keep_button_cell_box = new ArrayList();
        }
        else
        {
            // Each ArrayList entry is cast to GameObject as the loop walks it.
            foreach (GameObject items in State_keep_button_cell_box)
            {
                GameObject.Destroy(items);
            }

            State_keep_button_cell_box.Clear();
        }
    }

    // 动画机制
    public void Animation_machine(Details_chat_windows_Laber_Animation_machine_type type)
    {
        switch (type)
        {
            // Moves the panel from y -229 to y 4 over 0.3 seconds; there is no end callback and
            // the panel stays active.
            case Details_chat_windows_Laber_Animation_machine_type.up_move:

                    TweenPosition cache = this.gameObject.GetComponent<TweenPosition>();
                    if (cache != null) { GameObject.Destroy(cache); }

                    TweenPosition_cache = this.gameObject.AddComponent<TweenPosition>();
                    TweenPosition_cache.from = new Vector3(0, -229f, 0f);
                    TweenPosition_cache.to = new Vector3(0, 4f, 0f);
                    TweenPosition_cache.style = UITweener.Style.Once;
                    TweenPosition_cache.duration = 0.3f;
                    TweenPosition_cache.delay = 0f;
                    TweenPosition_cache.PlayForward();

                break;
            // Reverse of up_move, from y 4 back to y -229.
            case Details_chat_windows_Laber_Animation_machine_type.down_move:

                TweenPosition_cache = this.gameObject.GetComponent<TweenPosition>();
                if (TweenPosition_cache != null) { GameObject.Destroy(TweenPosition_cache); }

                TweenPosition_cache = this.gameObject.AddComponent<TweenPosition>();
                TweenPosition_cache.from = new Vector3(0, 4f, 0f);
                TweenPosition_cache.to = new Vector3(0, -229f, 0f);
                TweenPosition_cache.style = UITweener.Style.Once;
                TweenPosition_cache.duration = 0.3f;
                TweenPosition_cache.delay = 0f;
                TweenPosition_cache.PlayForward();

                break;
            default:
                // Only up_move and down_move apply here; other types just log a warning.
                WW.Log.warn("指定的类型并不适用于,特殊符号输入窗口!!!!!");
                break;
        }
    }

    // : 回调群 - 参数固定 

    // 用于处理 A 按钮是否被点击 - 并且 处理 执行每个窗口的 动画机制
    public void Closed_area_BlackCall()
    {
        WW.Log.warn("额外关闭区域回调");

        if (Details_chat_windows_Laber != null)
        {
            init_Details_chat_windows_Laber scripts = Details_chat_windows_Laber.GetComponent<init_Details_chat_windows_Laber>();
            // The parent's down_move also clears its raised flag, keeping its toggle in step with
            // this panel.
            scripts.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.down_move);
            this.Animation_machine(Details_chat_windows_Laber_Animation_machine_type.down_move);
        }
        else
        {
            WW.Log.warn("详细聊天框物体 是无效的");
        }
    }

    /// <summary>
    /// Logs the expression-button action; it differs from task_button_BlackCall below only in
    /// letter case.
    /// </summary>
    public void task_button_blackCall(GameObject objd) // 表情按钮 回调 - 
    {
        WW.Log.warn("表情按钮");
        this.button_switch(objd);
    }

    public void convenient_language_button_BlackCall(GameObject objd) // 便捷用语
    {
        WW.Log.warn("便捷用语");
        this.button_switch(objd);
    }

    public void input_record_button_BlackCall(GameObject objd) // 输入历史
    {
        WW.Log.warn("输入历史");
        this.button_switch(objd);
    }

    public void item_button_BlackCall(GameObject objd) // 道具
    {
        WW.Log.warn("道具");
        this.button_switch(objd);
    }

    public void transformation_card_button_BlackCall(GameObject objd) // 变身卡
    {
        WW.Log.warn("变身卡");
        this.button_switch(objd);
    }

    public void summoning_button_BlackCall(GameObject objd) // 召唤兽
    {
        WW.Log.warn("召唤兽");
        this.button_switch(objd);
    }

    public void appellation_button_BlackCall(GameObject objd) // 称谓
    {
        WW.Log.warn("称谓");
        this.button_switch(objd);
    }

    public void task_button_BlackCall(GameObject objd) // 任务
    {
        WW.Log.warn("任务");
        this.button_switch(objd);
    }

    /// <summary>
    /// objd must carry init_State_keep_button; the previous selection is cleared before the new one
    /// is set and recorded.
    /// </summary>
    public void button_switch(GameObject objd)
    {
        if (this.Button_has_been_selected != null)
        {
            // 先关闭 上一级 的显示层级
            this.Button_has_been_selected.GetComponent<init_State_keep_button>().set_selected_state(false);
        }

        // 切换
        objd.GetComponent<init_State_keep_button>().set_selected_state(true); 
        this.Button_has_been_selected = objd;
    }
}
