/*
 * Drives a WeChat login screen. On enable, whether an openid is stored in PlayerPrefs under
 * "wxOpenId" decides which buttons show. The login button asks the Android activity to start
 * authorization. landSuccessfullyCode is then given a URL, which it fetches, and it stores the
 * openid from the JSON reply before handing it to CQ_BeginGame through CQGameVariable.wxOpenId.
 * The enter button reuses the stored openid, and logout deletes it.
 */
using LitJson;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class wxloginCon : MonoBehaviour
{
    public Button loginButton;
    public Button intoGamoButton;
    public Button logoutButton;
    private string wxopenId;
    private string APP_ID = "YOUR_WX_APP_ID";
    public void OnEnable()
    {
        WW.Log.log(APP_ID);

        if (loginButton != null)
        {
            // Removing before adding keeps exactly one listener per button across repeated
            // enables.
            loginButton.onClick.RemoveListener(loginButtonInit);
            loginButton.onClick.AddListener(loginButtonInit);
        }
        if (intoGamoButton != null)
        {
            intoGamoButton.onClick.RemoveListener(intoGamoButtonInit);
            intoGamoButton.onClick.AddListener(intoGamoButtonInit);
        }
        if (logoutButton != null)
        {
            logoutButton.onClick.RemoveListener(logoutButtonInit);
            logoutButton.onClick.AddListener(logoutButtonInit);
        }
        if (PlayerPrefs.HasKey("wxOpenId"))
        {
            // With a saved openid, login is hidden and enter and logout are shown; without one,
            // only login is shown.
            setBoolLogin(false,true);
        }
        else
        {
            setBoolLogin(true,false);
        }
    }
    /// <summary>
    /// 设置是否登录状态
    /// </summary>
    /// <param name="isShow"></param>
    public void setBoolLogin(bool isShow,bool isShow_2)
    {
        loginButton.gameObject.SetActive(isShow);
        intoGamoButton.gameObject.SetActive(isShow_2);
        // Logout is always the inverse of login, so isShow_2 controls only the enter button.
        logoutButton.gameObject.SetActive(!isShow);
    }
    public void loginButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("loginAccredit");
    }
    public void intoGamoButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        // Does nothing when no openid is stored.
        if (PlayerPrefs.HasKey("wxOpenId"))
        {
            wxopenId = PlayerPrefs.GetString("wxOpenId");
            sendOpenIdDenlu(wxopenId);
        }
    }
    /// <summary>
    /// 注销按钮
    /// </summary>
    public void logoutButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        Debug.Log("注销按钮 ");
        // Only the stored openid is removed; CQGameVariable.wxOpenId keeps its last value.
        PlayerPrefs.DeleteKey("wxOpenId");
        setBoolLogin(true, false);
    }

    public void landSuccessfullyCode(string url)
    {
        StartCoroutine(IGetData(url));
    }
    IEnumerator IGetData(string url)
    {
        UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.SendWebRequest();
        if (www.error != null)
        {
            yield break;
        }

        string str_1 = www.downloadHandler.text;
        JsonData data_1 = null;
        try
        {
            data_1 = JsonMapper.ToObject(str_1);
        }
        catch
        {
            Debug.Log("解析json错误");
            // A parse failure ends the coroutine here, so nothing is stored or sent.
            yield break;
        }
        // A reply without openid yields an empty string, which is still saved and sent.
        string openId = getStr(data_1, "openid");
        PlayerPrefs.SetString("wxOpenId", openId);
        Debug.Log(openId);
        sendOpenIdDenlu(openId);
    }
    /// <summary>
    /// 恢复登录
    /// </summary>
    public void landSuccessfullyBack(string openId,string refresh_token)
    {
    }
    /// <summary>
    /// 发送openId 登录
    /// </summary>
    /// <param name="openId"></param>
    public void sendOpenIdDenlu(string openId)
    {
        WW.Log.error(openId);
        // The id is handed over through the static CQGameVariable.wxOpenId, which is set before
        // dengluBUTInit runs.
        CQGameVariable.wxOpenId = openId;
        WW.Log.log(GameVariable.GetDeviceID());
        CQ_BeginGame tem = GameObject.FindObjectOfType<CQ_BeginGame>();
        // If no active CQ_BeginGame is found in the scene, the id is stored but no login call
        // follows.
        if (tem != null)
        {
            tem.dengluBUTInit();
        }
    }
    IEnumerator IGetData_2(string url)
    {
        UnityWebRequest www = new UnityWebRequest(url);
        yield return www;
        if (www.error != null)
        {
            yield return null;
        }
    }

    #region Json辅助方法
    /// <summary>
    /// 获取string信息
    /// </summary>
    public string getStr(JsonData data, string dataCol)
    {
        if (hasNode(data, dataCol))
        {
            // Same conversion as in huidiaoaaCon: the node must be a string, and literal
            // backslash-n becomes a newline.
            string tempStr = ((string)data[dataCol]).Replace("\\n", "\n");
            return tempStr;
        }
        return "";
    }
    /// <summary>
    /// 获取int信息
    /// </summary>
    public int getInt(JsonData data, string dataCol)
    {
        if (hasNode(data, dataCol))
        {
            // The node must hold an int, or the cast throws InvalidCastException.
            return (int)data[dataCol];
        }
        return 0;
    }
    /// <summary>
    /// 该节点是否包含了dataCol的信息
    /// </summary>
    /// <param name="data">数据</param>
    /// <param name="dataCol">键</param>
    public bool hasNode(JsonData data, string dataCol)
    {
        if (data == null) return false;
        try
        {
            // For a non-object node, the cast or Contains throws, and the catch reports false.
            return ((IDictionary)data).Contains(dataCol);
        }
        catch { }
        return false;
    }
    #endregion
}
