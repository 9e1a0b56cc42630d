/*
 * Drives one partner slot in a formation view: a head portrait built from a prefab, a set of
 * overlay images picked by a work state, and two click forwards. init hides every overlay, resets
 * the state to Browse_Mode and creates the portrait under its socket the first time only. It then
 * shows the partner's picture, or hides it when there is no data. set_worke_State shows the single
 * overlay that matches the new state (none for Browse_Mode) and refreshes the portrait from
 * RolePartner_Data. Clicks go out through the delegates with the slot's serial number, its partner
 * data and its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// init must run before set_worke_State, update_use_head_pic or the uninstall callback, because
/// each of them reads the portrait that init creates. The uninstall callback clears the picture,
/// invokes this_uninstall_button with the current data, and only then sets RolePartner_Data to
/// null, so the receiver still gets the removed partner. That delegate is called without a null
/// check, so it must be assigned before the uninstall button can be pressed.
/// </summary>
public class init_9_partner_function_coat : MonoBehaviour
{
    /// <summary>
    /// 点击按钮回调委托
    /// </summary>
    /// <param name="Serial_number">当前项目的序号</param>
    /// <param name="data">当前项目的数据</param>
    /// <param name="objd">当前项目的客体</param>
    public delegate void partner_show_button_BlackCall(int Serial_number, RolePartner data, GameObject objd);
    /// <summary>
    /// 点击卸载按钮回调委托
    /// </summary>
    /// <param name="Serial_number">当前项目的序号</param>
    /// <param name="data">当前项目的数据</param>
    /// <param name="objd">当前项目的客体</param>
    public delegate void uninstall_button_BlackCall_WS(int Serial_number, RolePartner data, GameObject objd);

    /// <summary>
    /// 卸载按钮
    /// </summary>
    public GameObject uninstall_button;
    /// <summary>  
    /// 加号图片
    /// </summary> 
    public UISprite add_pic;
    /// <summary>
    /// 请替换图片
    /// </summary>
    public UISprite alternative_pic;
    /// <summary>
    /// 交换图片
    /// </summary>
    public UISprite exchange_pic;
    /// <summary>
    /// 出战类型图片
    /// </summary>
    public UISprite Play_Pic;
    /// <summary>
    /// 用户头像插座
    /// </summary>
    public GameObject user_head_portrait_Socket;
    /// <summary>
    /// 用户头像
    /// </summary>
    public GameObject user_head_portrait;

    /// <summary>
    /// 用户头像
    /// </summary>
    private GameObject this_user_head_portrait;
    /// <summary>
    ///自身按钮
    /// </summary>
    public UIButton this_button;


    /// <summary>
    /// 伙伴数据
    /// </summary>
    public RolePartner RolePartner_Data;
    /// <summary>
    /// 点击按钮回调委托事件
    /// </summary>
    public partner_show_button_BlackCall this_Button_Black;
    /// <summary>
    /// 该组件的工作状态枚举
    /// </summary>
    public partner_function_coat_worke_state worke_state = partner_function_coat_worke_state.Browse_Mode;
    /// <summary>
    /// 卸载按钮回调委托事件
    /// </summary>
    public uninstall_button_BlackCall_WS this_uninstall_button;
    /// <summary>
    /// 序号
    /// </summary>
    private int serial_number = -1;
    /// <summary>
    /// 属性 序号
    /// </summary>
    public int Serial_number
    {
        // Holds -1 until a caller assigns the slot's position.
        get { return serial_number; }
        set { serial_number = value; }
    }

    void Start()
    {
        

        
    }

    void Update()
    {
        
    }


    /// <summary>
    /// 初始化伙伴详情功能组件  
    /// 
    /// </summary> 
    public void init()
    {
        // 关闭卸载按钮
        NGUITools.SetActive(uninstall_button, false);
        // 关闭加号图片 
        NGUITools.SetActive(add_pic.gameObject, false);
        // 关闭替换图片
        NGUITools.SetActive(alternative_pic.gameObject, false);
        // 关闭交换图片
        NGUITools.SetActive(exchange_pic.gameObject, false);
        // 关闭出战类型图片
        NGUITools.SetActive(Play_Pic.gameObject, false);
        // 进行工作状态，浏览
        worke_state = partner_function_coat_worke_state.Browse_Mode;
        // 检查是否是时出现了 用户头像时
        if (this_user_head_portrait == null)
        {
            // 使用头像插座  创建用户头像
            this_user_head_portrait = NGUITools.AddChild(user_head_portrait_Socket, user_head_portrait);
        }
        // 用户头像进行组件化
        init_user_head_portrait init_User_Head_Portrait = this_user_head_portrait.GetComponent<init_user_head_portrait>();
        // 设置 头像按钮不可用
        init_User_Head_Portrait.this_button_isEnabled(false);
        // 设置 名字标签不出现
        init_User_Head_Portrait.set_use_name_label("", false);
        // 同级深度加1
        init_User_Head_Portrait.addPanelDepth(1);

        // 如果伙伴数据是空
        if(RolePartner_Data == null)
        {
            // 设置 用户头像图片不出现
            init_User_Head_Portrait.set_use_head_pic("", false);
        }
        else
        {
            // 设置 用户头像图片出现
            init_User_Head_Portrait.set_use_head_pic(RolePartner_Data.Itinfo_partner.Pic, true);
        }
    }
    /// <summary>
    /// 设置卸载按钮
    /// </summary>
    /// <param name="isOpen">卸载按钮的开关</param>
    public void set_uninstall_button(bool isOpen)
    {
        // 设置 卸载按钮的开关
        NGUITools.SetActive(uninstall_button, isOpen);
    }
    /// <summary>
    /// 设置 加号图片
    /// </summary>
    /// <param name="isOpen">加号图片的开关</param>
    public void set_add_pic(bool isOpen)
    {
        // 设置 加号图片 显示
        NGUITools.SetActive(add_pic.gameObject, isOpen);
    }
    /// <summary>
    /// 设置 交换图片
    /// </summary>
    /// <param name="isOpen">图片的开关</param>
    public void set_exchange_pic(bool isOpen)
    {
        // 设置 交换图片显示
        NGUITools.SetActive(exchange_pic.gameObject, isOpen);
    }
    /// <summary>
    /// 设置 替换请图片
    /// </summary>
    /// <param name="isOpen"></param>
    public void set_alternative_pic(bool isOpen)
    {
        // 设置 替换请图片显示
        NGUITools.SetActive(alternative_pic.gameObject, isOpen);

    }
    /// <summary>
    /// 设置 出战形式图片
    /// </summary>
    /// <param name="isOpen"></param>
    public void set_Play_Pic_pic(bool isOpen)
    {
        // 设置图片的可显示
        NGUITools.SetActive(Play_Pic.gameObject, isOpen);
    }

    /// <summary>
    /// 设置自身按钮是否可用
    /// </summary>
    /// <param name="isOpen">可用开关</param>
    public void isOpen_this_button(bool isOpen)
    {
        // 设置按钮是否可用开关
        this_button.isEnabled = isOpen;
    }

    /// <summary>
    /// 设置工作状态模式
    /// </summary>
    /// <param name="type">类型的枚举</param>
    public void set_worke_State(partner_function_coat_worke_state type)
    {
        // Each case sets all five overlays, so switching states never leaves the previous overlay
        // visible; it then refreshes the portrait and records the state last.
        switch (type)
        {
            // Browse_Mode shows no overlay, only the portrait.
            case partner_function_coat_worke_state.Browse_Mode:
                set_uninstall_button(false);
                set_add_pic(false);
                set_exchange_pic(false);
                set_alternative_pic(false);
                set_Play_Pic_pic(false);
                // Refreshing the portrait in every state picks up any RolePartner_Data assigned
                // since init.
                update_use_head_pic();
                // worke_state is written only after the visuals, so it tracks the last state
                // actually applied.
                worke_state = type;
                break;
            // Shows only the plus picture.
            case partner_function_coat_worke_state.Add_a_model:
                set_uninstall_button(false);
                set_add_pic(true);
                set_exchange_pic(false);
                set_alternative_pic(false);
                set_Play_Pic_pic(false);
                update_use_head_pic();
                worke_state = type;
                break;
            // Shows the uninstall button, whose press clears this slot through the uninstall
            // callback.
            case partner_function_coat_worke_state.Uninstall_Mode:
                set_uninstall_button(true);
                set_add_pic(false);
                set_exchange_pic(false);
                set_alternative_pic(false);
                set_Play_Pic_pic(false);
                update_use_head_pic();
                worke_state = type;
                break;
            // Shows only the exchange picture.
            case partner_function_coat_worke_state.Exchange:
                set_uninstall_button(false);
                set_add_pic(false);
                set_exchange_pic(true);
                set_alternative_pic(false);
                set_Play_Pic_pic(false);
                update_use_head_pic();
                worke_state = type;
                break;
            // Shows only the alternative picture.
            case partner_function_coat_worke_state.Alternative:
                set_uninstall_button(false);
                set_add_pic(false);
                set_exchange_pic(false);
                set_alternative_pic(true);
                set_Play_Pic_pic(false);
                update_use_head_pic();
                worke_state = type;
                break;
            // Shows only the play-type picture.
            case partner_function_coat_worke_state.Play_Pic:
                set_uninstall_button(false);
                set_add_pic(false);
                set_exchange_pic(false);
                set_alternative_pic(false);
                set_Play_Pic_pic(true);
                update_use_head_pic();
                worke_state = type;
                break;
            // An unknown value leaves worke_state, the overlays and the portrait as they were.
            default:
                WW.Log.warn($"尚未能处理的工作类型");
                break;
        }
    }
    /// <summary>
    /// 点击按钮进行的回调方法
    /// </summary>
    public void this_button_BlackCall()
    {
        // With no handler assigned, a click is ignored.
        if (this_Button_Black != null)
        {
            // Passes this slot's GameObject along with Serial_number and RolePartner_Data; the
            // data is null for a slot cleared through the uninstall callback.
            this_Button_Black(Serial_number, RolePartner_Data, this.gameObject);
        }
    }
    /// <summary>
    /// 点击卸载按钮的回调
    /// </summary>
    public void uninstall_button_BlackCall()
    {
        // 设置 用户头像设置为空
        this_user_head_portrait.GetComponent<init_user_head_portrait>().set_use_head_pic("", false);

        // 调用卸载按钮事件
        this_uninstall_button(Serial_number, RolePartner_Data, this.gameObject);
        // 置空 伙伴数据
        RolePartner_Data = null;
    }
    /// <summary>
    /// 更新自身用户头像 
    /// </summary>
    public void update_use_head_pic()
    {
        // 用户头像进行组件化
        init_user_head_portrait init_User_Head_Portrait = this_user_head_portrait.GetComponent<init_user_head_portrait>();

        // 如果伙伴数据是空
        if (RolePartner_Data == null)
        {
            // 设置 用户头像图片不出现
            init_User_Head_Portrait.set_use_head_pic("", false);
        }
        else
        {
            // 设置 用户头像图片出现
            init_User_Head_Portrait.set_use_head_pic(RolePartner_Data.Itinfo_partner.Pic, true);
        }
    }
}
