/*
 * Fills the mail detail panel from one RolerMail: sender, content, send time, and which action
 * button shows. The claim and delete buttons each send a waiting request carrying the mail ID and
 * the role's mail MD5. Both share one callback, which re-enables the buttons. On success that
 * callback also clears the panel and has the left layer rebuild its list. The rebuild reselects a
 * mail and calls init here again.
 */
using System.Collections;
using System.Net.Sockets;
using UnityEngine;
using QUAVIRA;
/// <summary>
/// 邮箱 右边的详细显示界面
/// </summary>
public class init_11_Rigth_layer : MonoBehaviour
{

    //发件人
    public UILabel Label_sender;
    //内容
    public UILabel Mail_Count_Label;
    //时间
    public UILabel Mail_time_Label;
    /// <summary>
    /// 物品icon
    /// </summary>
    public GameObject icon_goods;
    /// <summary>
    /// 物品 list
    /// </summary>
    public UIGrid icon_goods_list;
    /// <summary>
    /// 物品槽
    /// </summary>
    private ArrayList goods_box;
    /// <summary>
    /// 领取按钮
    /// </summary>
    public UIButton Get_item_button;
    /// <summary>
    /// 删除邮件按钮
    /// </summary>
    public UIButton Del_Mail_button;

    /// <summary>
    /// 主控制脚本
    /// </summary>
    public init_11_mail console_script;

    /// <summary>
    /// 左侧主控制脚本
    /// </summary>
    public init_11_left_layer left_layer;


    //当前显示的邮件数据
    public RolerMail Mail_data;

    private void Start()
    {

    }

    private void Update()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="data">邮件数据</param>
    public void init(RolerMail data)
    {
        // Null data is logged and ignored, so the panel keeps whatever it showed before.
        if (data == null)
        {
            Log.log("邮件数据是无效的 , 初始化失败");
            return;
        }
        // Mail_data must be set first, because every set_ method below reads from it.
        Mail_data = data;
        set_Label_sender();
        set_Mail_Count_Label();
        set_Mail_time_Label();
        set_Get_item_button();//附件按钮
        create_attachment_list();//附件


    }

    /// <summary>
    /// 移除所有显示数据
    /// </summary>
    public void remove_panel_data()
    {
        Mail_data = null;
        Label_sender.text = "";
        Mail_Count_Label.text = "";
        Mail_time_Label.text = "";
        NGUITools.SetActive(Get_item_button.gameObject, false);
        NGUITools.SetActive(Del_Mail_button.gameObject, false);
        // Attachment slots are hidden rather than destroyed, so they can be shown again later.
        init_goods_box();
    }



    /// <summary>
    /// 初始化附件面板
    /// </summary>
    public void init_goods_box()
    {

        // goods_box is created on the first call; later calls hide every slot it already holds.
        if (goods_box == null)
        {
            goods_box = new ArrayList();
        }
        else
        {
            foreach (GameObject data in goods_box)
            {
                NGUITools.SetActive(data, false);
            }
        }
    }

    /// <summary>
    /// 创建附件
    /// </summary>
    public void create_attachment_list()
    {

    }


    /// <summary>
    /// 设置附件按钮
    /// </summary>
    public void set_Get_item_button()
    {
        // Exactly one of the two buttons is visible. A mail with items shows claim and hides
        // delete; for example, 2 items gives claim only, while 0 items gives delete only.
        if (Mail_data.Items.Count != 0)
        {
            //有物品
            NGUITools.SetActive(Get_item_button.gameObject, true);
            NGUITools.SetActive(Del_Mail_button.gameObject, false);
        }
        else
        {
            //没物品
            NGUITools.SetActive(Get_item_button.gameObject, false);
            NGUITools.SetActive(Del_Mail_button.gameObject, true);
        }
    }

    /// <summary>
    /// 设置发件人信息
    /// </summary>
    public void set_Label_sender()
    {
        Label_sender.text = Mail_data.FromRoleName;
    }

    /// <summary>
    /// 设置邮件内容
    /// </summary>
    public void set_Mail_Count_Label()
    {
        Mail_Count_Label.text = Mail_data.Content;
    }

    /// <summary>
    /// 设置邮件发件时间
    /// </summary>
    public void set_Mail_time_Label()
    {
        Mail_time_Label.text = "发件时间 " + Mail_data.DatetimeStr;
    }


    //--------------------------------------------------------

    /// <summary>
    /// 提取附件回调方法
    /// </summary>
    public void get_item_button_BlackCall()
    {
        Log.log("提取邮件附件回调");

        // Both buttons stay disabled until getGoods_Net_BlackCall runs, so further clicks are not
        // taken while the request is pending.
        setButton(false);
        JsonCommand json = new JsonCommand("talk.getGoods");
        json.appendParam("mailId", Mail_data.MailId);
        json.appendParam("md5", GameVariable.Roler.getdataMd5(md5Type.UserMail));
        GameAuxiliary.sendDataWait(json, getGoods_Net_BlackCall);
    }


    /// <summary>
    /// 提取附件和删除次数
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public bool getGoods_Net_BlackCall(ReceiveData data)
    {
        // Buttons are re-enabled whether or not the request succeeded.
        setButton(true);

        if (data.isSuccess())
        {
            Log.log("提取邮件附件网络回调方法");
            //这个附件没有了
            remove_panel_data();
            //重新加载列表
            left_layer.init();
        }

        // The request's success flag is handed back to the waiting send.
        return data.isSuccess();
    }

    /// <summary>
    /// 设置里面按钮是否能够点击
    /// </summary>
    /// <param name="isBool"></param>
    private void setButton(bool isBool)
    {
        Get_item_button.isEnabled = isBool;
        Del_Mail_button.isEnabled = isBool;
    }

    /// <summary>
    /// 删除邮件按钮
    /// </summary>
    public void Del_Mail_button_BlackCall()
    {
        Log.log("提取邮件附件回调");

        setButton(false);
        JsonCommand json = new JsonCommand("talk.delMail");
        json.appendParam("mailId", Mail_data.MailId);
        json.appendParam("md5", GameVariable.Roler.getdataMd5(md5Type.UserMail));
        // Deletion reuses the claim callback, so a successful delete also clears the panel and
        // reloads the list.
        GameAuxiliary.sendDataWait(json, getGoods_Net_BlackCall);
    }

}
