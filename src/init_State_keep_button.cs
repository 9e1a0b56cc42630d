/*
 * A two-sprite toggle button: selected shows button_pic_yes and hides button_pic_No, and
 * unselected does the reverse. The sprite size, collider and label setters swap width and height
 * when button_type is vertical. Click handlers are appended to the UIButton's onClick. The handler
 * can be any named method, or the special-information dispatcher. The dispatcher casts the stored
 * enum_int to State_keep_button_worke_state and calls the matching method on the
 * init_special_information_input_windows of Special_information_input_windows. The worke state and
 * the window must be set before the click.
 */
using UnityEngine;
using WW;
/// <summary>
/// 状态保持按钮接口类
/// </summary>
public class init_State_keep_button : MonoBehaviour
{
    /// <summary>
    /// 未选中的按钮图片
    /// </summary>
    public UISprite button_pic_No;
    /// <summary>
    /// 选中状态的图片
    /// </summary>
    public UISprite button_pic_yes;
    /// <summary>
    /// 按钮文字
    /// </summary>
    public UILabel button_label;
    /// <summary>
    /// 按钮脚本
    /// </summary>
    public       UIButton                    my_button_script;

    /// <summary>
    /// Target window for the dispatcher; when it is null, a click only logs a warning.
    /// </summary>
    private     GameObject                  special_information_input_windows;

    public GameObject Special_information_input_windows
    {
        get
        {
            return special_information_input_windows;
        }

        set
        {
            special_information_input_windows = value;
        }
    }

    /// <summary>
    /// 碰撞区域
    /// </summary>
    public       BoxCollider                 my_BoxCollider;

    /// <summary>
    /// 按钮的状态是否是被选择状态true为选择
    /// </summary>
    bool isOk = false;

    /// <summary>
    /// Stays -1 until set_button_worke_state is called; a value matching no case reaches the
    /// default warning.
    /// </summary>
    int enum_int = -1;
    /// <summary>
    /// 按钮形态
    /// </summary>
    public paging_button_type button_type;

    public void my_button_BlakCall_chat_special_information()
    {
        // Casting an int to an enum never throws in C#, so any stored number passes here and is
        // sorted out by the switch.
        State_keep_button_worke_state in_temp_worke_state = (State_keep_button_worke_state)enum_int;
        if (special_information_input_windows == null)
        {
            Log.warn("特殊符号窗口本体 是无效的");

            return;
        }

        // The GetComponent result is used without a null check, so the window must carry
        // init_special_information_input_windows.
        init_special_information_input_windows childScript = special_information_input_windows.GetComponent<init_special_information_input_windows>();

        switch (in_temp_worke_state)
        {
            case State_keep_button_worke_state.task_button_blackCall:
                childScript.task_button_blackCall(this.gameObject);
                break;
            case State_keep_button_worke_state.convenient_language:
                childScript.convenient_language_button_BlackCall(this.gameObject);

                break;
            case State_keep_button_worke_state.input_record:
                childScript.input_record_button_BlackCall(this.gameObject);

                break;

            case State_keep_button_worke_state.item:
                childScript.item_button_BlackCall(this.gameObject);

                break;
            case State_keep_button_worke_state.transformation_card:
                childScript.transformation_card_button_BlackCall(this.gameObject);

                break;
            case State_keep_button_worke_state.summoning:
                childScript.summoning_button_BlackCall(this.gameObject);

                break;

            case State_keep_button_worke_state.appellation:
                childScript.appellation_button_BlackCall(this.gameObject);

                break;
            case State_keep_button_worke_state.task:
                childScript.task_button_BlackCall(this.gameObject);

                break;
            default:
                Log.warn("意料之外的 枚举类型 type == " + in_temp_worke_state);
                break;
        }
    }
    /// <summary>
    /// 设定特殊符号按钮回调
    /// </summary>
    public void set_my_button_BlakCall_chat_special_information()
    {
        // Add appends, so each call adds another handler and the dispatcher then runs once per
        // call.
        EventDelegate tempEventDelegate = new EventDelegate(this, "my_button_BlakCall_chat_special_information");
        my_button_script.onClick.Add(tempEventDelegate);
    }
    /// <summary>
    /// 设定按钮图片1 (默认)
    /// </summary>
    /// <param name="pic_name"></param>
    public void set_button_pic_No(string pic_name)
    {
        UtilPic.setUISprite(pic_name, button_pic_No);
        button_pic_yes.MakePixelPerfect();
    }
    /// <summary>
    /// 设定按钮图片2 (选中)
    /// </summary>
    /// <param name="pic_name"></param>
    public void set_button_pic_yes(string pic_name)
    {
        // MakePixelPerfect resets the sprite to its native size, so size setters must run after
        // it. init_Paging_button_Suite calls them in that order.
        UtilPic.setUISprite(pic_name, button_pic_yes);
        button_pic_yes.MakePixelPerfect();
    }

    /// <summary>
    /// 设定按钮（默认）大小
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void set_button_pic_No_Size(int width, int height)
    {
        // With a vertical type, a width of 60 and a height of 24 give a sprite 24 wide and 60
        // tall.
        if(button_type == paging_button_type.vertical)
        {
            button_pic_No.width = height;
            button_pic_No.height = width;
        }
        else
        {
            button_pic_No.width = width;
            button_pic_No.height = height;
        }
        
    }
    /// <summary>
    /// 设定按钮（选择）大小
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void set_button_pic_yes_Size(int width, int height)
    {

        if(button_type == paging_button_type.vertical)
        {
            button_pic_yes.width = height;
            button_pic_yes.height = width;
        }
        else
        {
            button_pic_yes.width = width;
            button_pic_yes.height = height;
        }        
       
    }
    /// <summary>
    /// 设定碰撞区域大小
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void set_BoxCollider_Size(int width, int height)
    {
        if(button_type == paging_button_type.vertical)
        {
            // Same swap as the sprites, so the clickable area matches the drawn button.
            my_BoxCollider.size = new Vector3(height, width, 0);
        }
        else
        {
            my_BoxCollider.size = new Vector3(width, height, 0);
        }
        
    }
    /// <summary>
    /// 设定按钮文字
    /// </summary>
    /// <param name="content"></param>
    public void set_button_label(string content)
    {
        if(button_type == paging_button_type.vertical)
        {
            // For vertical buttons the label is made as wide as its font size, for example 24,
            // which is about one glyph.
            button_label.width  = button_label.fontSize;
            button_label.text = content;
        }else
        {
            button_label.text = content;
        }        
    }
    /// <summary>
    /// 设定文字属性
    /// </summary>
    public void set_Label_attribute(int number, UILabel.Overflow  Overflow_type, int width ,int height)
    {
        button_label.fontSize = number;
        button_label.overflowMethod = Overflow_type;
        button_label.width = width;
        button_label.height = height;
        // 60 and 24 are the defaults of init_Paging_button_Suite.init; any other size moves the
        // label to its local origin, and otherwise the prefab position is kept.
        if(width != 60 || height != 24)
        {
            button_label.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        }
    }
    /// <summary>
    /// 设定按钮回调
    /// </summary>
    public void set_button_blackCall(UnityEngine.MonoBehaviour script ,string Method_name)
    {
        // Appends to onClick, so this handler and any added earlier all run on a click.
        EventDelegate tempEventDelegate = new EventDelegate(script, Method_name);
        my_button_script.onClick.Add(tempEventDelegate);
    }
    /// <summary>
    /// 设置按钮是否为选择状态
    /// </summary>
    /// <param name="isOK_XX"></param>
    public void set_selected_state(bool isOK_XX)
    {
        // isOk is written here and read only in the next line.
        isOk = isOK_XX;
        if (isOk == true)
        {
            NGUITools.SetActive(button_pic_No.gameObject, false);
            NGUITools.SetActive(button_pic_yes.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(button_pic_No.gameObject, true);
            NGUITools.SetActive(button_pic_yes.gameObject, false);
        }
    }
    /// <summary>
    /// 设置工作状态
    /// </summary>
    /// <param name="enum_int"></param>
    public void set_button_worke_state(int enum_int)
    {
        // Stored as a plain int and cast to State_keep_button_worke_state only at click time.
        this.enum_int = enum_int;
    }
}
