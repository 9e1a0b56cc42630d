/*
 * Controls the server-selection part of the login screen, reachable as a singleton through
 * MonoSingleton. The server button opens the list object. List items call selecLt_2, which stores
 * the chosen id in GameLoadInitial.lastServerId, updates the two labels and closes the list. Two
 * toggles copy their state into GameLoadInitial flags, and the first also opens or closes logging.
 * OnEnable redraws the labels from the stored last server.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginCon_1 : MonoSingleton<LoginCon_1>
{

    //服务器选择按钮
    public Button fuwuqiBut;
    public GameObject fuquqiListObj; //服务器列表Obj
	public Toggle log;
	public Toggle ShowLog;

    public Transform fuwuqiParent;
    public GameObject jinruButObj;
    public Text jihaoTextfuwuqi;
    public Text jihaoTextfuwuqi2;
    // Use this for initialization
    public void Start()
    {
        fuwuqiBut.onClick.AddListener(FuWuQiBUT);
		log.onValueChanged.AddListener((value) => { OnToggleClick(value); });
		ShowLog.onValueChanged.AddListener((value) => { OnToggleClickLog(value); });
		// Set after the listener is attached, so a toggle that starts on runs OnToggleClick(false)
		// and logging is closed.
		log.isOn = false;

	}

	/// <summary>
	/// Toggle状态变更时的处理
	/// </summary>
	public void OnToggleClick(bool value)
    {
        BriraTroHelper.instance.PlaySound(1);
        Debug.Log("toggle change " + (value ? "On" : "Off"));
        GameLoadInitial.isLog = value;
        if (value)
        {
            WW.GameInit.openLog();
        }
        else
        {
            WW.GameInit.closeLog();
        }
    }
    
    /// <summary>
    /// Toggle状态变更时的处理
    /// </summary>
    public void OnToggleClickLog(bool value)
    {
        Debug.Log("toggle change " + (value ? "On" : "Off"));
        GameLoadInitial.isShowLog = value;
    }

    //跳转时刷新信息
    public void OnEnable()
    {
        // 0 means no server is remembered; in that case the labels, list and enter button are left
        // as they are.
        if (GameLoadInitial.lastServerId != 0)
        {
            jihaoTextfuwuqi.text = GameLoadInitial.lastServerId.ToString() + "号服务器";
            //服务器名字
            if (GameLoadInitial.serverDic.ContainsKey(GameLoadInitial.lastServerId))
            {
                ServerData severData = GameLoadInitial.serverDic[GameLoadInitial.lastServerId];
                jihaoTextfuwuqi2.text = severData.Name;
            }
            else
            {
                jihaoTextfuwuqi2.text = "选择服务器";
            }
            fuquqiListObj.SetActive(false);
            jinruButObj.SetActive(true);
        }
       
    }

    public void FuWuQiBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        fuquqiListObj.SetActive(true);
    }



    /// <summary>
    /// 选择好服务器后的操作
    /// </summary>
    /// <param name="sveveId"></param>
    public void selecLt_2(int sveveId)
    {
        GameLoadInitial.lastServerId = sveveId;
        jihaoTextfuwuqi.text = GameLoadInitial.lastServerId.ToString() + "号服务器";
        // Both labels get the numbered text here; the server's name from serverDic is shown only
        // by OnEnable.
        jihaoTextfuwuqi2.text = GameLoadInitial.lastServerId.ToString() + "号服务器";
        fuquqiListObj.SetActive(false);
    }
}
