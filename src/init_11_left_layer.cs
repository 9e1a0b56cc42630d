/*
 * Builds the scrolling mail list from the role's mail collection. Row objects are kept in a pool
 * and reused, and new ones are created only when there are more mails than rows. Each row's click
 * delegate points back to mail_show_objd_BlakcCall. That handler moves the highlight and has the
 * right layer show the mail. For an unread mail it also marks it read locally and sends a read
 * request. After a rebuild the list restores a selection: the first row when none was selected,
 * the same row if it still holds mail, or else the last row that does.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using UnityEngine;
using QUAVIRA;
using System.Linq;

/// <summary>
/// 邮箱- 左层 (列表显示层)
/// </summary>
public class init_11_left_layer : MonoBehaviour
{

    #region 变量域

    /// <summary>
    /// 每行显示控件
    /// </summary>
    public GameObject mail_show_objd_prototype;
    /// <summary>
    /// 存放显示控件的数组
    /// </summary>
    private ArrayList mail_show_objd_Box;
    /// <summary>
    /// 显示控件的载体
    /// </summary>
    public UIGrid mail_show_objd_List;

    /// <summary>
    /// 被选中的行
    /// </summary>
    private GameObject selected_objd;

    public GameObject Selected_objd { get => selected_objd; set => selected_objd = value; }


    /// <summary>
    /// 用于拖拽性能的停靠合
    /// </summary>
    public GameObject bg;

    /// <summary>
    /// 主控制脚本
    /// </summary>
    public init_11_mail console_script;

    public init_11_Rigth_layer Rigth_layer;


    #endregion

    #region 方法域

    private void Start()
    {

    }

    private void Update()
    {

    }

    /// <summary>
    /// 初始化 --
    /// </summary>
    public void init()
    {
        create_Mail_List();
    }

    /// <summary>
    /// 创建 邮件列表
    /// </summary>
    public void create_Mail_List()
    {

        // The drag backdrop gets one UIDragScrollView, and this check keeps repeated rebuilds from
        // adding more.
        if (bg.gameObject.GetComponent<UIDragScrollView>() == null)
        {
            bg.gameObject.AddComponent<UIDragScrollView>();
        }

        Log.log("开始执行列表初始化, 邮件列表元素 = " + GameVariable.Roler.Ex.MailList.Count);

        // Every pooled row is hidden and its data cleared before refilling, so rows past the
        // current mail count stay hidden with null Mail_data.
        init_mail_show_objd_Box();

        int tx = 0;
        foreach (RolerMail data in GameVariable.Roler.Ex.MailList.Values)
        {
            //实例化或获取预制体
            GameObject objd;

            // Rows are reused by position. With 3 pooled rows and 5 mails, rows 0 to 2 are reused
            // and two new children are added and pooled.
            if (tx < mail_show_objd_Box.Count)
            {
                //获取对应预制体
                objd = mail_show_objd_Box[tx] as GameObject;
            }
            else
            {
                //实现化预制体
                objd = NGUITools.AddChild(mail_show_objd_List.gameObject, mail_show_objd_prototype);
                mail_show_objd_Box.Add(objd);
                objd.AddComponent<UIDragScrollView>();
            }


            NGUITools.SetActive(objd, true);

            // Row tx is named 1000 plus tx; for example, the third row is named 1002.
            objd.name = (1000 + tx).ToString();

            init_11_mail_show_objd SP = objd.GetComponent<init_11_mail_show_objd>();

            SP.This_button_BlackCall = new init_11_mail_show_objd.this_button_BlakcCall(mail_show_objd_BlakcCall);

            SP.isSelected = false;

            SP.init(data);

            // Asks the grid to lay out its children again after each row is filled.
            mail_show_objd_List.repositionNow = true;

            tx++;
        }

        //默认选中第一个控件
        if (selected_objd == null)
        {
            if (mail_show_objd_Box.Count > 0)
            {
                GameObject objd = mail_show_objd_Box[0] as GameObject;
                mail_show_objd_BlakcCall(objd);
            }
        }
        else
        {
            //邮件数据还在
            if (selected_objd.GetComponent<init_11_mail_show_objd>().Mail_data != null)
            {
                GameObject objd = selected_objd;
                selected_objd = null;
                mail_show_objd_BlakcCall(objd);
            }
            else
            {
                selected_objd = null;
                // Searches from the end, so the last row still holding mail gets selected; with no
                // filled rows, nothing is selected.
                for (int i = mail_show_objd_Box.Count - 1; i >= 0; i--)
                {
                    GameObject objd = mail_show_objd_Box[i] as GameObject;
                    if (objd.GetComponent<init_11_mail_show_objd>().Mail_data != null)
                    {
                        mail_show_objd_BlakcCall(objd);
                        break;
                    }
                }
            }

        }
    }

    /// <summary>
    ///  初始化邮件显示界面
    /// </summary>
    public void init_mail_show_objd_Box()
    {
        if (mail_show_objd_Box == null)
        {
            mail_show_objd_Box = new ArrayList();
        }
        else
        {
            foreach (GameObject data in mail_show_objd_Box)
            {

                NGUITools.SetActive(data, false);
                init_11_mail_show_objd sp = data.GetComponent<init_11_mail_show_objd>();

                // The delegate is reassigned on every reset, so reused rows keep calling back into
                // this layer.
                sp.This_button_BlackCall = new init_11_mail_show_objd.this_button_BlakcCall(mail_show_objd_BlakcCall);

                sp.isSelected = false;
                sp.Mail_data = null;
            }
        }
    }

    /// <summary>
    /// 回调事件 邮件列表被点击
    /// </summary>
    /// <param name="objd"></param>
    public void mail_show_objd_BlakcCall(GameObject objd)
    {
        //如果是自己点击自己 ,无效化本次回调
        if (selected_objd == objd)
        {
            return;
        }

        //设置未被选中状态
        if (selected_objd != null)
        {
            selected_objd.GetComponent<init_11_mail_show_objd>().set_Main_Pic(false);
        }

        init_11_mail_show_objd SP = objd.GetComponent<init_11_mail_show_objd>();
        ///设置为被选中状态
        SP.set_Main_Pic(true);
        Rigth_layer.init(SP.Mail_data);


        selected_objd = objd;

        // Only an unread mail sends talk.read. The flag is flipped and the icon updated locally
        // first, and sendData is called without a callback.
        if (SP.Mail_data.Isread == false)
        {
            //设置为阅读状态 并通讯
            SP.Mail_data.Isread = true;

            SP.set_Mail_State();


            //申请邮件阅读----
            JsonCommand json = new JsonCommand("talk.read");
            json.appendParam("mailId", SP.Mail_data.MailId);
            json.appendParam("md5", GameVariable.Roler.getdataMd5(md5Type.UserMail));
            GameAuxiliary.sendData(json);

        }
    }



    #endregion

}
