using UnityEngine;
using WW;

/// <summary>
/// 用户头像
/// </summary>
public class init_user_head_portrait : MonoBehaviour
{
    /// <summary>
    /// 工作环境
    /// </summary>
    public Work_Environment_Enum worke_Environment = Work_Environment_Enum.No_Seting;
    /// <summary>
	/// 使用中头像图片
	/// </summary>
	public UISprite use_head_pic;
    /// <summary>
    /// 存放头像的容器
    /// </summary>
    public UISprite Main_pic;
    /// <summary>
    /// 正在使用中头像名字
    /// </summary>
    public UILabel use_name_label;
    /// <summary>
    /// 整个头像区域
    /// </summary>
    public UIButton this_Button;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void addPanelDepth(int add)
    {
        // Adds to the current depths rather than setting them.
        Main_pic.depth += add;
        use_head_pic.depth += add;
        use_name_label.depth += add;
    }

    /// <summary>
    /// 自身按钮回调方法
    /// </summary>
    public void my_button_BlackCall()
    {
        Log.warn("自身按钮回调方法");
        // Fighting_partner_type_choose is accepted but does nothing, and other environments only
        // log a warning.
        switch (worke_Environment)
        {
            case Work_Environment_Enum.No_Seting:
                Log.warn("没有设置工作环境");
                break;
            case Work_Environment_Enum.Fighting_partner_type_choose:
                break;
            default:
                Log.warn("尚未处理的工作环境");
                break;
        }
    }

    /// <summary>
	/// 设置使用中头像图片
	/// </summary>
	/// <param name="use_pic_name"></param>
	public void set_use_head_pic(string use_pic_name, bool isShow = true)
    {
        // use_pic_name is not used, so this only shows or hides the sprite and keeps its current
        // image.
        if (isShow == true)
        {
            NGUITools.SetActive(use_head_pic.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(use_head_pic.gameObject, false);
        }
    }
    /// <summary>
	/// 设置正在使用中头像名字
	/// </summary>
	/// <param name="coutent"></param>
    public void set_use_name_label(string coutent, bool isShow = true)
    {
        if (isShow == true)
        {
            NGUITools.SetActive(use_name_label.gameObject, true);
            use_name_label.text = coutent;
        }
        else
        {
            NGUITools.SetActive(use_name_label.gameObject, false);
        }
    }
    /// <summary>
    /// 设置整个头像区按钮是否开启
    /// </summary>
    /// <param name="isOpen"></param>
    public void this_button_isEnabled(bool isOpen)
    {
        // Disabling sets NGUI's isEnabled, so the button ignores clicks but stays visible.
        this_Button.isEnabled = isOpen;
    }
}
