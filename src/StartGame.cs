/*
 * Drives the start screen. Start wires the buttons, shows the privacy panel when needed, displays
 * the device ID and sends a login request with device details. The start button stays hidden until
 * that login succeeds. Pressing it requests all of the user's data, and on success the
 * "checkpoint" scene loads. A reset panel can send a delete request for the user's data. Every
 * request goes through GameAuxiliary.sendDataWait with a callback that returns the reply's success
 * flag.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using WW;

public class StartGame : MonoBehaviour
{

    public Text titleLable;
    public Button onButton;
    public Button choukabtn;
    public Button button;
    public bool useData = true;
    public Button resetButton;
    public GameObject resetView;
    public Button resetViewButton;
    public Button closeresetViewButton;
    /// <summary>
    /// True from sending the login until a successful reply, and LoginBug logs only while it is
    /// still true.
    /// </summary>
    public bool LoginBool = false;
    public void LoadTheGame()
    {
        // A userId of 0 sends nothing, and useData being false while a request is pending blocks a
        // second send.
        if (PadGameVariable.userId == 0)
        {   
            return;
        }
        else
        {
            if (useData)
            {
                sendarmyUserDataAll();
            }
        }

    }

    public void sendarmyUserLogin()
    {
        // Hiding the button stops a load from starting before login succeeds.
        button.gameObject.SetActive(false);
        LoginBool = true;
        JsonCommand command = new JsonCommand("army.armyUserLogin");
        command.appendParam("deviceId", GameVariable.GetDeviceID());
        command.appendParam("deviceOS",GameVariable.deviceOS());
        command.appendParam("deviceModel",GameVariable.deviceModel());
        command.appendParam("deviceSceen",GameVariable.deviceSceen());
        command.appendParam("deviceLanguage",GameVariable.deviceLanguage());
        command.appendParam("deviceIP",GameVariable.GetIPAddress());
        GameAuxiliary.sendDataWait(command, GetRemainTime_BlackCall);

    }
    /// <summary>
    /// On a failed reply the button stays hidden and LoginBool stays true.
    /// </summary>
    public bool GetRemainTime_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
			SdkManager.Instance.CountUmeng(129);
            LoginBool = false;
            button.gameObject.SetActive(true);
        }
        return data.isSuccess();
    }
    
    public void LoginBug()
    {
        if(LoginBool)
        {
            Debug.Log("连接失败");
        }
    }


    public void sendarmyUserDataAll()
    {
        // useData stays false while the request is pending, so repeated presses send nothing. Any
        // reply sets it back, so a press after a failed reply asks again.
        useData = false;
        JsonCommand command = new JsonCommand("army.armyUserDataAll");
        command.appendParam("userId", PadGameVariable.userId);
        GameAuxiliary.sendDataWait(command, armyUserDataAll_BlackCall);
    }
    public bool armyUserDataAll_BlackCall(ReceiveData data)
    {
        useData = true;
        if (data.isSuccess())
        {
            WW.Log.log("服务器时间秒="+GameVariable.getServerCurrentDate());
            WW.Log.log("服务器时间豪秒="+GameVariable.getServerCurrentDateHaoMiao());
            // strengthMgr.init runs only when such an object exists in the scene.
            strengthMgr itqiqi = FindObjectOfType<strengthMgr>();
            if(itqiqi != null)
            {
                itqiqi.init();
            }
            PadGameVariable.gameOver = false;
			SoundManager.Instance.PlayAudioEffect(1);
            BriraTroHelper.instance.SceneLoading("checkpoint", 1);
			SdkManager.Instance.CountUmeng(30);
        }
        return data.isSuccess();
    }


    /// <summary>
    /// Saves only the key "level" with the value "1", and ExitGame sends nothing else.
    /// </summary>
    public void sendarmyUserDataSave()
    {
        JsonCommand command = new JsonCommand("army.armyUserDataSave");
        command.appendParam("userId", PadGameVariable.userId);
        command.appendParam("keySet","level");
        command.appendParam("valueSet","1");
        GameAuxiliary.sendDataWait(command, armyUserDataSave_BlackCall);
        
        
    }
    public bool armyUserDataSave_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            WW.Log.log("GetRemainTime_BlackCall");

        }
        return data.isSuccess();
    }
    public void ExitGame()
    {
        sendarmyUserDataSave();
    }



    void Start()
    {
        button.onClick.AddListener(LoadTheGame);
        isPrivacyShow();
        titleLable.text = GameVariable.GetDeviceID();
        // These optional buttons are null-checked. button and titleLable are used without a check,
        // so they must be assigned.
        if(privacyButton != null)
        {
            privacyButton.onClick.AddListener(privacyShow);
        }
        if(choukabtn != null)
        {
            choukabtn.onClick.AddListener(choukabtnEvent);
        }
        if(resetButton != null)
        {
            resetButton.onClick.AddListener(resetButtonInit);
        }
        if(resetViewButton != null)
        {
            resetViewButton.onClick.AddListener(resetViewButtonInit);
        }
        if(closeresetViewButton != null)
        {
            closeresetViewButton.onClick.AddListener(closeresetViewButtonInit);
        }
        // Login is sent last, after every listener is in place.
        sendarmyUserLogin();
    }
    public void onButtonInit()
    {
        UGUIUtilTips.showTips("22222222222222222222222");
    }

    private void choukabtnEvent()
    {
        // This uses Android Java interop to call loadAd on the current activity with two string
        // arguments.
        AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
     currentActivity.Call("loadAd", new object[2] { "AD_SLOT_ID", "1" });
    }

    #region  点击重置数据
    /// <summary>
    /// resetButton opens the confirmation view. Confirming hides it and sends the delete, while the
    /// close button only hides it.
    /// </summary>
    public void resetButtonInit()
    {
        resetView.SetActive(true);
    }

    public void resetViewButtonInit()
    {
        resetView.SetActive(false);
        sendUserDataDel();
    }

    public void closeresetViewButtonInit()
    {
        resetView.SetActive(false);
    }

    public void sendUserDataDel()
    {
        JsonCommand command = new JsonCommand("army.armyUserDataDel");
        command.appendParam("userId", PadGameVariable.userId);
        GameAuxiliary.sendDataWait(command, armyUserDataDelBlackCall);
        // The loading state is cleared by the delete reply, whether it succeeded or not.
        loadingCon.Instance.setBool(true);
    }

    public bool armyUserDataDelBlackCall(ReceiveData data)
    {
        loadingCon.Instance.setBool(false);
        if (data.isSuccess())
        {
            WW.Log.log("删除数据成功");
        }
        return data.isSuccess();
    }

#endregion

#region  隐私协议
public GameObject itprivacyParent;
public GameObject itprivacyGame;
public Button privacyButton;
    public void isPrivacyShow()
    {
        // The panel opens automatically when the stored "privacy" value is empty, which GetString
        // also returns for a missing key.
        if(PlayerPrefs.GetString("privacy")=="")
        {
            privacyShow();
        }
    }
    public void privacyShow()
    {
        // The prefab is loaded once and reused. Each call reactivates it, parents it under
        // itprivacyParent, centres it and, if a privacy component is found, calls init(1).
        if(itprivacyGame == null)
        {
            itprivacyGame = GameAuxiliary.getPlayerfab("UIPrefab/privacy");
        }

        itprivacyGame.SetActive(true);
        itprivacyGame.transform.SetParent(itprivacyParent.transform);
        itprivacyGame.transform.localPosition = new Vector3(0,0,0);
        privacy itprivacy = FindObjectOfType<privacy>();
        if(itprivacy != null)
        {
            itprivacy.init(1);
        }
    }


#endregion

    public GameObject itGame;
}
