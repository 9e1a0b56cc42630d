/*
 * A list cell for one partner. init stores the RolePartner, creates or reuses the head portrait
 * child under head_portrait_socket, fills the name, level and type labels, and sets the
 * remaining-time text. Clicks are passed to this_button_BlackCall_XX with the partner data and
 * this cell. The portrait's init_9_partner_function_coat work state can be set and read through
 * this cell.
 */
using UnityEngine;
using WW;
/// <summary>
/// 伙伴列表物体收容盒
/// </summary>
public class init_partner_show_box : MonoBehaviour
{
    /// <summary>
    /// Receives the cell's partner data and the cell GameObject.
    /// </summary>
    public delegate void this_button_BlackCall(RolePartner data, GameObject objd);
    /// <summary>
    /// 头像资源体
    /// </summary>
    public GameObject head_portrait;
    /// <summary>
    /// 头像框承载体
    /// </summary>
    public GameObject head_portrait_socket;

    /// <summary>
    /// 头像对象
    /// </summary>
    GameObject head_portrait_objd;
    /// <summary>
    /// 名字文字
    /// </summary>
    public UILabel Name;
    /// <summary>
    /// 等级文字
    /// </summary>
    public UILabel Lv;
    /// <summary>
    /// 伙伴类型
    /// </summary>
    public UILabel type;
    /// <summary>
    /// 剩余时间文字
    /// </summary>
    public UILabel remaining_time;
    /// <summary>
    /// 显示武功系别的图片
    /// </summary>
    public UISprite type_pic;
    /// <summary>
    /// 这个装备对应的服务器数据
    /// </summary>
    public RolePartner RolePartner_Data;
    /// <summary>
    /// 自身按钮回调
    /// </summary>
    public this_button_BlackCall this_button_BlackCall_XX;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void init(RolePartner data)
    {
        // data is read straight away by add_goods and the label setters, so it must not be null.
        RolePartner_Data = data;
        //添加头像外框物体
        add_goods();

        //设定名字
        Name.text = RolePartner_Data.Itinfo_partner.Name;
        //设定等级
        Lv.text = "Lv" + GameVariable.Roler.Data.Level;
        //项目类型
        type.text = ((int)RolePartner_Data.Itinfo_partner.Type).ToString();
        //设定剩余时间
        set_remaining_time();
    }

    /// <summary>
    /// 自身按钮回调
    /// </summary>
    public void own_button_BlackCall()
    {
        // The delegate is called without a null check, so it must be assigned before the cell is
        // clicked.
        this_button_BlackCall_XX(RolePartner_Data, this.gameObject);
    }
    /// <summary>
    /// 添加物体
    /// </summary>
    public void add_goods()
    {
        // The portrait is created only once; calling init again reuses it and binds the new
        // partner data.
        if (head_portrait_objd == null)
        {
            head_portrait_objd = NGUITools.AddChild(head_portrait_socket, head_portrait);
        }


        init_9_partner_function_coat Carrier_init_9_partner_function_coat = head_portrait_objd.GetComponent<init_9_partner_function_coat>();
        Carrier_init_9_partner_function_coat.RolePartner_Data = RolePartner_Data;
        // The portrait's own button is switched off before its init runs.
        Carrier_init_9_partner_function_coat.isOpen_this_button(false);
        Carrier_init_9_partner_function_coat.init();

    }
    /// <summary>
    /// 设定剩余时间
    /// </summary>
    public void set_remaining_time()
    {
        //如果是有限的
        if (RolePartner_Data.UsableInt == 1)
        {
            // The text is set only when UsableInt is 1. ForeverInt 1 uses the localized key
            // "Fighting_partner_01", and any other value writes a green "--". Otherwise
            // remaining_time keeps its previous text.
            if (RolePartner_Data.ForeverInt == 1)
            {
                UtilLabel.getUILabelByUIText(remaining_time, "Fighting_partner_01");
            }
            else
            {
                remaining_time.text = Util_string_color.getColorsLabelString(Color_TYPE.Green) + "--[-]";
            }
        }
    }
    /// <summary>
    /// 设置图标的工作状态
    /// </summary>
    /// <param name="type"></param>
    public void set_init_9_partner_function_coat_worke_state(partner_function_coat_worke_state type)
    {
        // Without a portrait, the state is not stored; only warnings naming this cell are logged.
        if(head_portrait_objd != null)
        {
            head_portrait_objd.GetComponent<init_9_partner_function_coat>().set_worke_State(type);
        }else
        {
            Log.warn("物体名字 == " + this.gameObject.name);
            Log.warn("head_portrait_objd 头像外框对象是无效的, 请确认头像外框正确生产!");
        }
    }

    public partner_function_coat_worke_state get_head_portrait_objd_worke_state()
    {
        // Unlike the setter, this does not check head_portrait_objd, so init must have run first.
        init_9_partner_function_coat bojb_init_9_partner_function_coat = head_portrait_objd.GetComponent<init_9_partner_function_coat>();
        Log.warn("工作状态 == " + bojb_init_9_partner_function_coat.worke_state);
        return bojb_init_9_partner_function_coat.worke_state;
    }
}
