/*
 * Singleton that starts AppsFlyer analytics and Bugly crash reporting, gated by
 * PadGameVariable.isOPenSdk, which Start forces to false in the macOS and Windows editors. Start
 * reads the device Id and uses it as both the AppsFlyer customer user Id and the Bugly user Id. It
 * then records event 1 through CountUmeng and runs the exception probe ten times, reporting each
 * caught exception to Bugly. CountUmeng looks up an event row and sends it as an AppsFlyer rich
 * event; rows flagged isfirst are sent only once, remembered in PlayerPrefs. The notification
 * handlers only log.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WW;
using System;

public class SdkManager : MonoBehaviour {
	public static bool isYuanLi = false;

	public static string AppID = "YOUR_APPSFLYER_APP_ID";
	public static string AppsFlyerAndroidAppkey = "YOUR_APPSFLYER_DEV_KEY";
	public static string BuglyAndroidAppId = "YOUR_BUGLY_APP_ID";

	public static SdkManager Instance;
	void Awake() {
		Instance = this;
		Log.log("this.name:"+this.name);
	}

	/// <summary>
	/// Offset added to an event Id to form its PlayerPrefs key; integer addition happens before
	/// string concatenation, so event 1 uses the key "1000".
	/// </summary>
	static int datanum = 999;

	private sealed class ExceptionProbe
	{
		/// <summary>
		/// Rethrows as a plain Exception whose message is prefixed with "Exception, "; only the
		/// message of the caught exception is carried over, not the exception itself.
		/// </summary>
		public static void NormalException()
		{
			try
			{
				ExceptionProbe.DivideByZero();
			}
			catch (Exception ex)
			{
				throw new Exception("Exception, " + ex.Message);
			}
		}

		/// <summary>
		/// The divisor is a local variable, not a constant, so this compiles and throws
		/// DivideByZeroException at run time after writing to the console.
		/// </summary>
		public static void DivideByZero()
		{
			Console.Write("There is divide by zero exception");
			int dividend = 3000;
			int divisor = 0;
			Console.WriteLine("{0}", dividend / divisor);
		}
	}

	// Use this for initialization
	void Start () {
		Log.log ("Start");
		// Both desktop editors count as SDK-off, so every gated call below returns early there.
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor) {
			PadGameVariable.isOPenSdk = false;
		}
		string deviceId = GameVariable.GetDeviceID();
        InitAppsFlayer(deviceId);
        InitBuglyAgent();
        SetBuglyAgentID(deviceId);
        CountUmeng(1);
        // With the SDK enabled, each of the ten calls throws and is reported; otherwise
        // SetValuesss returns early and nothing is reported.
        for (int i = 0; i < 10; i++) {
            try {
                SetValuesss();
            } catch (Exception ex) {
                SetBuglyValue(ex, ex.Message);
            }
        }
        InitPush();
    }

    public void logs() {
	}

	public void InitPush() {
	}

	public void SendDelayedNotify(string des,int deley) {
		InitPush();
	}

	private void OnNitifyHandler (int action, Hashtable resulte)
	{
		Debug.Log("OnNitifyHandler");
	}

	/// <summary>
	/// Noti tag handler
	/// </summary>
	/// <param name="action">action</param>
	/// <param name="tags">tags</param>
	/// <param name="operation">operation</param>
	/// <param name="errorCode">error code</param>
	private void OnTagsHandler(int action, string[] tags, int operation, int errorCode)
	{
		Debug.Log("OnTagsHandler  action:"+action+" tags:"+string.Join(",", tags)+" operation:"+operation+"errorCode:"+errorCode);
	}

	/// <summary>
	/// Noti alias handler
	/// </summary>
	/// <param name="action">action</param>
	/// <param name="alias">alias</param>
	/// <param name="operation">operation</param>
	/// <param name="errorCode">error code</param>
	private void OnAliasHandler(int action, string alias, int operation, int errorCode)
	{
		Debug.Log("OnAliasHandler action:"+action+" alias:"+alias+" operation:"+operation+"errorCode:"+errorCode);
	}

	/// <summary>
	/// Noti regid handler
	/// </summary>
	/// <param name="regId">regid</param>
	private void OnRegIdHandler (string regId)
	{
		Debug.Log("OnRegIdHandler-regId:" + regId);
	}

	/// <summary>
	/// Noti bindphone handler
	/// </summary>
	private void OnBindPhoneNumHandler(bool isSuccess)
	{
		Debug.Log("OnBindPhoneNumHandler-result:" + isSuccess);
	}

	private void OnDemoReqHandler(bool isSuccess)
	{
		Debug.Log("OnDemoReqHandler:" + isSuccess);
	}

	public void InitAppsFlayer(string userId)
    {
		if (PadGameVariable.isOPenSdk)
		{
            AppsFlyer.setAppID(AppID);
			AppsFlyer.setCustomerUserID(userId);
            AppsFlyer.init(AppsFlyerAndroidAppkey);
        }
    }

    private void Umengs(string name)
    {
        if (PadGameVariable.isOPenSdk)
        {
            Log.error("统计成功:" + name);
            Dictionary<string, string> roleData = new Dictionary<string, string>();
            roleData.Add(name, "1");
            AppsFlyer.trackRichEvent(name, roleData);
        }
    }

    public void CountUmeng(int eventId = 0)
    {
        if (PadGameVariable.isOPenSdk == false)
        {
            return;
        }
        DBInfoappsflyer dataIt = null;
        dataIt = DBInfoappsflyer.Get(eventId);
        // An Id with no row is logged and nothing is sent.
        if (dataIt == null)
        {
            Log.error("数据错误");
            return;
        }
        // For once-only rows, the check reads the flag under eventId but the write uses dataIt.id,
        // so the row's id must equal the Id it was looked up by for the event to be sent once.
        if (dataIt.isfirst == 1)
        {
            if (IsExist(eventId))
            {
                Umengs(dataIt.name);
                SetLocalValue(dataIt.id);
            }
        }
        else
        {
            Umengs(dataIt.name);
        }
    }

    public void CountUmeng_2(int eventId = 0)
    {
    }

    /// <summary>
    /// Returns true while the key is unset or holds anything but 1, since GetInt yields 0 for a
    /// missing key; an event therefore counts as new until SetLocalValue writes 1.
    /// </summary>
    public bool IsExist(int eventId)
    {
        if (PlayerPrefs.GetInt(datanum + eventId + "") != 1)
        {
            return true;
        }
        return false;
    }
    private void SetLocalValue(int eventId)
    {
        PlayerPrefs.SetInt(datanum + eventId + "", 1);
    }

    public void InitBuglyAgent() {
		if (PadGameVariable.isOPenSdk == false)
		{
			return;
		}
        BuglyAgent.ConfigDebugMode(false);
        BuglyAgent.InitWithAppId(BuglyAndroidAppId);
        BuglyAgent.EnableExceptionHandler();
    }

    /// <summary>
    /// Reports straight to BuglyAgent without the isOPenSdk gate; in Start it is only reached when
    /// SetValuesss threw, which requires the SDK to be enabled.
    /// </summary>
    public void SetBuglyValue(System.Exception exp, string value) {
		BuglyAgent.ReportException(exp, value);
    }
    public void SetBuglyValue(string exp, string value, string value_2)
    {
        BuglyAgent.ReportException(exp, value, value_2);
    }

    public void SetBuglyAgentID(string id) {
		if (PadGameVariable.isOPenSdk == false)
		{
			return;
		}
		BuglyAgent.SetUserId(id);
    }

    public void SetValuesss()
    {
        if (PadGameVariable.isOPenSdk == false)
        {
            return;
        }
        ExceptionProbe.NormalException();
    }

   public void fromChuan (string msg) {
		adAuxiliary.playAdRed(msg);
   }
}
