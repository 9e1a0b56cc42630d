/*
 * The main tabbed screen, held as a singleton. On start it requests a fight match server when
 * FightID is 0, shows the role info panel and registers itself as SceneManagers.MainUI. Each time
 * it is enabled it relinks the game server URL. Other tabs toggle the role panel through
 * openRoleBasicData and closeRoleBasicData. enterFight hands off to the wait-fight scene.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 12号方案界面，临时方案实用，后期考虑使用品的复用方式
/// </summary>
public class init_12_tempStart : MonoSingleton<init_12_tempStart>
{

    [SerializeField]
    public GameObject roleBasicDataGame;

    /// <summary>
    /// 任务预制体
    /// </summary>
    [SerializeField]
    public GameObject roleBasicHelpGame;
    /// <summary>
    /// 任务红点
    /// </summary>
    public UISprite redDot;

    #region---父级界面

    //任务界面父节点
    public Transform[] uiGobItem;
    //内容界面父节点
    public UIToggle[] SelectItem;
    //子级界面按钮标题“
    public List<UILabel> biaotiLabelList;

    #endregion

    private int index;

    private GameObject item;

    /// <summary>
    /// 主界面切换快捷方式
    /// </summary>
    /// <param name="OpenUIType"></param>
    public void OpenMainUI(int OpenUIType, int CloseUIType)
    {
        // Tab numbers start at 1: OpenMainUI(2, 1) activates uiGobItem[1] and checks
        // SelectItem[1], then deactivates and unchecks index 0.
        uiGobItem[OpenUIType - 1].gameObject.SetActive(true);
        SelectItem[OpenUIType - 1].gameObject.GetComponent<UIToggle>().Set(true, true);
        uiGobItem[CloseUIType - 1].gameObject.SetActive(false);
        SelectItem[CloseUIType - 1].gameObject.GetComponent<UIToggle>().Set(false, true);

    }

    //临时打开商人入口
    public void OpenCardShopUI()
    {
      
    }


    // Use this for initialization
    void Start()
    {
        // The match-server request is sent only when FightID is 0.
        if (GameVariable.fightData.FightID == 0)
        {
            sendgetFightMatchServer();
        }
        openRoleBasicData();
        roleBasicHelpGame.transform.localPosition = new Vector3(0, 0, -450f);
        SceneManagers.MainUI = gameObject;

       
        GameVariable.noviceCardId=103;
    }
    private void sendgetFightMatchServer()
    {
        Log.log("role.getFightMatchServer");
        GameAuxiliary.sendData(new JsonCommand("role.getFightMatchServer"));
    }

    private void OnEnable()
    {
        GameInit.linkGameServerUrl();
    }

    public void juanxianOpenRoleBasicData()
    {
        NGUITools.SetActive(roleBasicDataGame, true);
        //询问一秒后回弹
        InvokeManager.removeTimeCount(index);
        roleBasicDataGame.transform.localPosition = new Vector3(0, 0, 0);
        // The timed callback resets the position and hides the panel; its id is kept in index so
        // the next call can cancel it.
        index=InvokeManager.addTimeCount(() => { roleBasicDataGame.transform.localPosition = Vector3.zero; NGUITools.SetActive(roleBasicDataGame, false); }, 1.5f, 1f);


    }


    public void openRoleBasicData()
    {
        NGUITools.SetActive(roleBasicDataGame, true);
    }

    public void closeRoleBasicData()
    {
        NGUITools.SetActive(roleBasicDataGame, false);
    }

    /// <summary>
    /// 游戏入口 
    /// </summary>
    /// <param name="type"></param>
    /// <param name="num"></param>
    /// <param name="i">0 标准对战 1决斗 2主线副本</param>
    public void enterFight(int type, int num,int i=0)
    {
        GameObject gob = GameAuxiliary.createScene("31_waitFight");
        SceneManagers.MainUI = gameObject;
        // This screen is pushed and deactivated before the fight is started, so it stays hidden
        // during the wait.
        SceneManagers.pushScene(gameObject, false);
        this.gameObject.SetActive(false);
        init_31_waitFight script = gob.GetComponent<init_31_waitFight>();
        // For example, i of 0 passes 0, i of 1 passes 1, and i of 3 passes 3 with an error-level
        // log. A negative i starts no fight and leaves this screen hidden.
        if (i==0)
        {
           script.enterFight(type, num, 0);
        }
        else if (i == 1) {
            script.enterFight(type, num,1);
        }
        else if (i >= 2) {
            script.enterFight(type, num, i);
            Log.error("闯关" + i);
        }
       
    }
    private void Update()
    {
        // Logs an error on every frame while the device has no network.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Log.error("无网络");
        }
    }

    private void OnDisable()
    {
    }

}
