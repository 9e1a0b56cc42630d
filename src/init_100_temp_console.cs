/*
 * Main-screen console. On start it writes the user ID, the task count and the daily-task count
 * into one label. Each button handler pushes this screen onto the scene stack with a false flag
 * and then creates its target scene. Most handlers then call that scene's init.
 */
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 主界面UI控制台
/// </summary>
public class init_100_temp_console : MonoBehaviour
{


    #region 变量域

    public UILabel userId;

    #endregion


    #region 方法域

    private void Start()
    {
        // The three values sit on separate lines and each is followed by a newline. The role's
        // task and daily lists must already exist when Start runs.
        userId.text = "用户ID:" + GameVariable.player.UserID + "\n任务数:" + GameVariable.Roler.Ex.RolerTask.TaskLists.Count + "\n日常任务数:" + GameVariable.Roler.Ex.RolerTask.DailyLists.Count + "\n";
    }

    private void Update()
    {

    }

    //聊天
    public void button_blackCal_01()
    {
        SceneManagers.pushScene(gameObject,false);
        // The component lookup result is discarded, so no init is called for the chat scene.
        GameAuxiliary.createScene("5_chat_window_component").GetComponent<init_5_chat_Mian>();
    }

    //背包
    public void button_blackCal_02()
    {
        SceneManagers.pushScene(gameObject, false);
        GameAuxiliary.createScene("7_Backpack").GetComponent<init_7_Backpack>().init();
    }

    //状态
    public void button_blackCal_03()
    {
        SceneManagers.pushScene(gameObject, false);
        GameAuxiliary.createScene("8_Use_State_Layer").GetComponent<init_8_Use_State_Layer>().init();
    }

    //战友
    public void button_blackCal_04()
    {
        SceneManagers.pushScene(gameObject, false);
        GameAuxiliary.createScene("9_Fighting_partner").GetComponent<init_9_Fighting_partner>().init();
    }

    //技能
    public void button_blackCal_05()
    {
        SceneManagers.pushScene(gameObject, false);
        // The skills scene is only created; no component init is called on it.
        GameAuxiliary.createScene("10_Skills_upgrading");
    }

    //邮箱
    public void button_blackCal_06()
    {
        SceneManagers.pushScene(gameObject, false);
        GameAuxiliary.createScene("11_mail").GetComponent<init_11_mail>().init();
    }

    //打开休闲界面
    public void fight()
    {
        SceneManagers.pushScene(transform.gameObject, false);
        // This handler, despite its comment, creates the role-creation scene.
        GameAuxiliary.createScene("6_Create_the_role");
    }

    public void open1()
    {
        SceneManagers.pushScene(transform.gameObject, false);
        GameAuxiliary.createScene("1_Main_Ui");
    }
    #endregion

}
