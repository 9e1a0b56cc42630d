/*
 * Runs the SMS login panel. Awake registers goUpdate to run every second, and OnDestroy removes
 * it. While the countdown has time left, goUpdate shows the remaining time and hides the get-code
 * button; otherwise it shows the button. OnEnable resumes any cooldown still stored in
 * JobsLoadInitial. A successful code check saves the phone, logs in through Demo and closes the
 * panel.
 */
using UnityEngine;
using WW;
using UnityEngine.SceneManagement;

public class loginCon : MonoBehaviour {

	public UIInput input_1;
	public UIInput input_2;

	public GameObject LoginBtn;
	public GameObject getYanBtn;
	public UILabel timelabel;
	public GameObject closebtn;
	private int index;
	private TimeCount itTimeCount;
	

	public initJobsAgreement initJobsAgreement;
	public uiMain ituiMain;

	void Awake()
	{
		// The returned index is kept so OnDestroy can remove this repeating callback.
		index = InvokeManager.addTimeCount(goUpdate,1f,InvokeManager.FOREVER);
	}

	void goUpdate()
	{
		// Until setTimeCount first runs there is no timer, so the buttons stay as Start left them.
		if(itTimeCount == null)
		{
			return;
		}
		if(itTimeCount.getMath4to5LeftTime > 0)
		{
			timelabel.text = itTimeCount.getLeftTimeString();
			CloseYanZhen();
		}
		else
		{
			timelabel.text = 0.ToString();
			OpenYanZhen();
		}
	}
	

	void OnEnable()
	{
		input_1.value = "请输入手机号";
		input_2.value = "请输入短信验证码";
		// Resumes the remaining cooldown when the panel reopens during one.
		float leftTime = JobsLoadInitial.getSMSLostTime();
		if(leftTime>0)
		{
			setTimeCount(leftTime);
		}
	}
	// Use this for initialization

	void Start () {
		UIEventListener.Get (getYanBtn).onClick = OngetYanBtnClick;
		UIEventListener.Get(LoginBtn).onClick = OnLoginBtnClick;
		UIEventListener.Get(closebtn).onClick = OnClosebtnClick;
		OpenYanZhen();
	}

	private void setTimeCount(float tempTime)
	{
		if(itTimeCount == null)
		{
			itTimeCount = new TimeCount(tempTime,TIMECOUNT_TYPE.TC_T_REAL);
		}
		else
		{
			itTimeCount.init(tempTime);
		}
		
		
		CloseYanZhen();
	}
	
	private void OngetYanBtnClick(GameObject go)
	{
		// Only the length is checked: the number must be exactly 11 characters.
		if(input_1.value.Length==11)
		{
			Log.error("发送验证");

			// If JobsLoadInitial.checkSMSTime returns false and time remains, the countdown
			// restarts from the remaining time and no request is sent. For example, 42.7 s left
			// shows "请在42秒之后…".
			if(!JobsLoadInitial.checkSMSTime())
			{
				float tempTime = JobsLoadInitial.getSMSLostTime();
				if(tempTime>0)
				{
					setTimeCount(tempTime);
					UtilTips.showTips("请在" + (int)tempTime +"秒之后，重新获取验证码！",true);
					return ; 
				}
			}
			// Starts a 59-second countdown and stores Time.time as the send moment for later
			// cooldown checks.
			setTimeCount(59);
			JobsLoadInitial.getSMSTime = Time.time;
			JsonCommand tempJson = new JsonCommand("jobs.SMSGetVCode");
			tempJson.appendParam("phone",input_1.value);
			GameAuxiliary.sendDataHttp(tempJson);


		}
		else
		{
			UtilTips.showTips("请输入正确的手机号码",true);
		}	
		
		
	}
	public void SetObjValue(bool istrue,bool istrue_2)
	{
		getYanBtn.gameObject.SetActive(istrue);
		timelabel.gameObject.SetActive(istrue_2);
	}
	private void OpenYanZhen() 
	{
		SetObjValue(true,false);
	}
	private void CloseYanZhen() 
	{
		
		SetObjValue(false,true);
	}

	void OnLoginBtnClick(GameObject go)
	{
		if(UtilTools.checkStrNull(input_1.value))
		{
			UtilTips.showTips("手机号码不能为空",true);
			return;
		}
		if(UtilTools.checkStrNull(input_2.value))
		{
			UtilTips.showTips("验证码不能为空",true);
			return;
		}

		Log.error("phone " + input_1.value);
		Log.error("验证码长度 " + input_2.value.Length);

		BriraTroHelper.instance.CountUmeng_Event("smsLogin");
		JsonCommand tempJson = new JsonCommand("jobs.SMSCheckVCode");
		tempJson.appendParam("phone",input_1.value);
		tempJson.appendParam("code",input_2.value);
		GameAuxiliary.sendDataHttp(tempJson,SMSCheckVCodeData);
	}
	

	public bool SMSCheckVCodeData(ReceiveData data)
	{
		if(data.isSuccess())
		{
			// The checked phone becomes the login the shell keeps and logs in with.
			PlayerPrefs.SetString("phone",input_1.value);
			// Country is always stored as "86".
			PlayerPrefs.SetString("country","86");
			ituiMain.gameObject.GetComponent<Demo>().loginUser();
			close();
			return true;
		}
		return data.isSuccess();
	}

	public void OnClosebtnClick(GameObject go)
	{
		close();
	}

	public void close()
	{

		gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		InvokeManager.removeTimeCount(index);
	}

	public void openAgreement()
	{
		initJobsAgreement.gameObject.SetActive(true); 
		
	}



}
