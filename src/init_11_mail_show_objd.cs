using UnityEngine;
using QUAVIRA;

/// <summary>
/// 邮箱 - 邮箱一行 预制体控件
/// </summary>
public class init_11_mail_show_objd : MonoBehaviour
{
    #region 变量域

    /// <summary>
    /// 背景图片 - 未选中
    /// </summary>
    public UISprite Main_Bg_pic_No;
    /// <summary>
    /// 背景图片 - 已选中
    /// </summary>
    public UISprite Main_Bg_pic_Yes;
    /// <summary>
    /// 自身按钮
    /// </summary>
    public UIButton this_button;
    /// <summary>
    /// 邮箱状态图标
    /// </summary>
    public UISprite Mail_State;
    /// <summary>
    /// 邮箱的内容
    /// </summary>
    public UILabel Mail_Name;
    /// <summary>
    /// 倒计时
    /// </summary>
    public UILabel Mail_For_rest;
    /// <summary>
    /// 附件图片
    /// </summary>
    public UISprite attachment_Pic;

    /// <summary>
    /// 邮件数据
    /// </summary>
    public RolerMail Mail_data = null;
    /// <summary>
    /// 是否是被选中的
    /// </summary>
    public bool isSelected = false;


    /// <summary>
    /// Click handler for the row. The left layer assigns it each time the row is bound or reset.
    /// </summary>
    public delegate void this_button_BlakcCall(GameObject objd);

    public this_button_BlakcCall This_button_BlackCall;

    #endregion

    #region 方法域

    private void Start()
    {

    }

    private void Update()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void init(RolerMail data)
    {
        // On null the row keeps whatever Mail_data it had before.
        if (data == null)
        {
            Log.error("邮件数据是无效的");
            return;
        }
        Mail_data = data;
        set_Mail_State();
        set_Mail_Name();
        // isSelected is set to false by the left layer just before this, so a reused row starts
        // without the highlight.
        set_Main_Pic(isSelected);
        set_attachment_Pic();
        set_Mail_For_rest();
    }



    /// <summary>
    /// 设置主背景是否被选中
    /// </summary>
    /// <param name="isOpen"></param>
    public void set_Main_Pic(bool isOpen)
    {
        NGUITools.SetActive(Main_Bg_pic_No.gameObject, !isOpen);
        NGUITools.SetActive(Main_Bg_pic_Yes.gameObject, isOpen);
    }

    /// <summary>
    /// 设置邮件名称
    /// </summary>
    public void set_Mail_Name()
    {
        Mail_Name.text = Mail_data.Title;
    }

    /// <summary>
    /// 设置邮件是否被阅读
    /// </summary>
    public void set_Mail_State()
    {

        if (Mail_data.Isread == true)
        {
            //已读状态
            UtilPic.setUISprite("yidu", Mail_State);
        }
        else
        {
            //未读状态
            UtilPic.setUISprite("weidu", Mail_State);
        }
    }

    /// <summary>
    /// 自身按钮回调
    /// </summary>
    public void this_Button_BlakcCall()
    {
        Log.log("自身按钮事件");
        // The delegate must be assigned by the left layer before the button can fire.
        This_button_BlackCall(gameObject);
    }


    /// <summary>
    /// 设置附件图标
    /// </summary>
    public void set_attachment_Pic()
    {
        if (Mail_data.Items.Count != 0)
        {
            //有物品
            NGUITools.SetActive(attachment_Pic.gameObject, true);
        }
        else
        {
            //没物品
            NGUITools.SetActive(attachment_Pic.gameObject, false);
        }
    }

    /// <summary>
    /// 计算时间
    /// </summary>
    public void set_Mail_For_rest()
    {
        // Time is read as a number of seconds.
        Mail_For_rest.text = convertTimeShow2(Mail_data.Time);

    }

    /// <summary>
    /// Integer division truncates: 90000 gives "1天", 7200 gives "2小时", 3599 gives "小于1小时". Exactly
    /// 86400 falls into the hour branch and gives "24小时".
    /// </summary>
    public string convertTimeShow2(int secondTime)
    {
        if (secondTime > 86400)
        {
            //大于1天
            return secondTime / 86400 + "天";
        }
        else if (secondTime / 3600 >= 1)
        {
            //大于1小时小于24小时
            return secondTime / 3600 + "小时";
        }
        else
        {
            //小于1小时
            return "小于1小时";
        }
    }

    #endregion




}
