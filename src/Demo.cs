/*
 * Runs the login strip of a screen: it wires a login button and a back (logout) button, shows the
 * stored phone number or a sign-in prompt, and stores login results. Login state rests on the
 * PlayerPrefs "phone" key. saveData takes a JSON string, stores phone and country, then loginUser
 * toggles the buttons and hands the user to the uiMain component on the same GameObject. The back
 * button deletes those keys and clears JobsLoadInitial's user data. Update quits the app when
 * Escape is released twice within two seconds.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;


using LitJson;


public class Demo : MonoBehaviour {



    public WW.JobsUserInfo userInfo;
	string responseString;

	public GameObject bcakbtn;
	public GameObject loginbtn;


	public UILabel numlabel;

	public loginCon loginConGob;

	public initJobsAgreement initJobsAgreement;




	void Awake()
	{
		UIEventListener.Get(this.bcakbtn).onClick = this.OnBcakbtnClick;
		UIEventListener.Get(this.loginbtn).onClick = this.OnloginbtnClick;

		Log.log (tempCode);
		Log.log (phone);
		Log.log (zone);
		Log.log (tempCode);
	}


	/// <summary>
	/// Trims CR, LF and spaces only at the ends, then compares the first and last characters; the
	/// content between them is not validated. Example: " {\"phone\":\"1\"}\n" trims to a brace pair
	/// and returns true; a lone "{" fails the length check.
	/// </summary>
	static bool IsJsonStart(string json)
	{
		if (!string.IsNullOrEmpty(json))
		{
			json = json.Trim(new char[3] { '\r', '\n', ' ' });
			if (json.Length > 1)
			{
				char c = json[0];
				char c2 = json[json.Length - 1];
				if (c == '{' && c2 == '}')
				{
					return true;
				}
				if (c == '[' && c2 == ']')
				{
					return true;
				}
			}
		}
		return false;
	}

	void OnEnable()
	{
	}


	/// <summary>
	/// The button choice comes from PlayerPrefs, but the label comes from the in-memory user in
	/// JobsLoadInitial. So a stored phone with no loaded user shows the back button next to the
	/// prompt text.
	/// </summary>
	public void init(){
		if (isLogin ()) {
			showBackButton ();
			if (JobsLoadInitial.isLoginUser ()) {
				numlabel.text = JobsLoadInitial.jobsUserInfoData.MobilePhone;
			} else {
				numlabel.text = "请登录账号";
			}
		} else {
			showLoginButton ();
			numlabel.text = "请登录账号";

		}
	}
	public bool isLogin(){
		// PlayerPrefs.GetString returns "" for a missing key, so the empty-string test is what
		// detects "not logged in".
		if (PlayerPrefs.GetString ("phone") != null && PlayerPrefs.GetString ("phone") != "") {
			return true;
		}
		return false;
	}




	public void openRegUserPhone()
	{
		this.loginConGob.gameObject.SetActive (true);
	}





	public void showLoginButton(){
		Setvalue (true, false);
	}
	private void showBackButton(){
		Setvalue (false, true);
	}

	/// <summary>
	/// The first flag drives the login button and the second the back button; the two show helpers
	/// always pass opposite values, so exactly one is visible.
	/// </summary>
	public void Setvalue(bool istrue,bool istrue2){
		this.loginbtn.SetActive (istrue);
		this.bcakbtn.SetActive (istrue2);
	}
	/// <summary>
	/// Resets the label and buttons, then deletes both stored keys and clears the cached user,
	/// favorites and applications, so a later init or loginUser sees a logged-out state.
	/// </summary>
	void OnBcakbtnClick(GameObject go)
	{
		Log.error ("OnBcakbtnClick");
		this.numlabel.text = "请登录账号";
		showLoginButton ();
		PlayerPrefs.DeleteKey ("phone");
		PlayerPrefs.DeleteKey ("country");
		JobsLoadInitial.clearUserInfo ();
	}

	public void OnloginbtnClick(GameObject go){
		this.openRegUserPhone ();
	}


	private void Start()
	{
		Debug.Log ("[SMSSDK]Demo  ===>>>  Start");

	}
	/// <summary>
	/// Window in seconds during which a second Escape release quits.
	/// </summary>
	private float doubleClickTime = 2f;
	private float doubleClickStart;

	private string phone = "";
	private string zone = "86";
	private string tempCode = "1319972";


	void Update()
	{
		//检测手机返回键点击
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			// Trace: a release at t=10 with start 0 differs by more than 2, so 10 is recorded and
			// the press only arms the quit. A release at t=11.5 differs by 1.5, so the app signs
			// off analytics and quits. A release after 12 re-arms instead.
			if (Time.time-doubleClickStart > doubleClickTime)
			{
				doubleClickStart = Time.time;
				return;
			}
			if (Time.time>doubleClickStart)
			{
				Umeng.GA.ProfileSignOff();
				Application.Quit();
			}
		}
	}









	public void saveData(String str){
		Debug.LogError("str:"+str);
		if (IsJsonStart (str)) {
			JsonData dataJson= JsonMapper.ToObject(str);
			// Only a JSON object that contains "phone" logs in. The keys are written when either
			// value is non-empty, and then loginUser reads them back from PlayerPrefs.
			if (((IDictionary)dataJson).Contains ("phone")) {
				string phone0 = dataJson ["phone"].ToString();
				string country = dataJson ["country"].ToString();
				Log.error ("phone_1:"+phone0);
				Log.error ("country_1:"+country);
				if(phone0!=""||country!="")
				{
					PlayerPrefs.SetString ("phone", phone0);
					PlayerPrefs.SetString ("country",country);
				}
				loginUser();
				loginConGob.close ();
			}
		}
	}

	public void loginUser(){
		// uiMain is fetched from this same GameObject and receives the stored phone and country,
		// or a clear when no phone is stored.
		uiMain script=GetComponent<uiMain>();
		if (PlayerPrefs.GetString ("phone") != null && PlayerPrefs.GetString ("phone") != "") {
			showBackButton ();
			this.numlabel.text = PlayerPrefs.GetString ("phone");
			string country=PlayerPrefs.GetString ("country") ;
			script.initUserData (1,this.numlabel.text ,country);
		} else {
			showLoginButton ();
			this.numlabel.text = "请登录账号";
			script.clearUserData ();
		}
	}




	public void onComplete(int action, object resp) {
	}

	public void onError(int action, object resp) {
		UnityEngine.Debug.LogError("Error :"+resp);
		// Keeps the text of the last error response in responseString.
		responseString = resp.ToString();
		MonoBehaviour.print("OnError ******resp" + (resp));
	}
}
