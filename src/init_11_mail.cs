/*
 * Controls the mailbox screen. Init adds a top-right exit button once. It then requests the mail
 * list with the user ID, the role's mail MD5 and the value from getMialMaxId. A successful reply
 * builds the left list. The exit button destroys this screen and pops the scene stack.
 */
using System.Net.Sockets;
using UnityEngine;
using QUAVIRA;
/// <summary>
/// 邮箱 主控制脚本
/// </summary>
public class init_11_mail : MonoBehaviour
{
    #region 变量域

    /// <summary>
    /// 邮箱左侧的滚动层
    /// </summary>
    public GameObject left_layer;
    public init_11_left_layer Left_layer_Sp;

    /// <summary>
    /// 邮箱右侧的详细内容层
    /// </summary>
    public GameObject Rigth_layer;
    public init_11_Rigth_layer Rigth_layer_Sp;
    /// <summary>
    /// 大红色的叉
    /// </summary>
    private GameObject exitButton;



    #endregion

    #region 方法域
    /// <summary>
    /// 初始化 - - 被外部调用
    /// </summary>
    public void init()
    {

        if (exitButton == null) {
            // exitButton is cached, so calling init again adds no second button.
            exitButton = GameAuxiliary.addExitButton(gameObject, UIAnchor.Side.TopRight, true, new UnityEngine.Vector2(-30, 0), 64);
        }


        //发送网络请求
        JsonCommand json = new JsonCommand("talk.mailList");
        json.appendParam("userId", GameVariable.getPlayer().UserID);
        GameVariable.Roler.getdataMd5(md5Type.UserMail);
        json.appendParam("md5", GameVariable.Roler.getdataMd5(md5Type.UserMail));
        json.appendParam("lastId", GameVariable.Roler.Ex.getMialMaxId());

        GameAuxiliary.sendDataWait(json, mailList_net_ok);

        return;
    }

    /// <summary>
    /// 大红叉按钮
    /// </summary>
    public void exit_Button_black()
    {
        // Unity defers Destroy to the end of the frame, so popScene still runs after it.
        Destroy(gameObject);
        SceneManagers.popScene();
    }

    /// <summary>
    /// 邮件列表请求回调
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public bool mailList_net_ok(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("列表申请通讯回调");
            // The list is built only after the server replies successfully; on failure the left
            // layer is left as it was.
            Left_layer_Sp.init();
        }
        return data.isSuccess();
    }


    #endregion






}
