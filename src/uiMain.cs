/*
 * Main UI controller. Start registers it as JobsLoadInitial.ituiMain, which the other panels read.
 * It then logs in a saved user, requests customer info and initialises the four content panels and
 * Demo. The start object shows for 3 seconds before the main view and tab appear. Other panels
 * call it to open the job detail, company contact and profile panels and to copy text.
 * initUserData sends jobs.userLogin with device details, and its reply stores the user and calls
 * openLogin.init.
 */
using UnityEngine;
using WW;
using LitJson;

public class uiMain : MonoBehaviour {


    
	
	public initContent1 initContent1;
    public initContent2 initContent2;
	public initContent3 initContent3;
	public initContent4 initContent4;

	public GameObject main;
	public GameObject mainTab;
	public GameObject startGob;

	public initShowJobsInfo jobsInfoGob;
	public initLinkCompany connectCompany;
	public initUserExplain initUserExplain;
	public initAboutWe initAboutWe;
	public initJobsAgreement initJobsAgreement;
	
	// Use this for initialization
	void Start () {
		// Set before init so the panels and callbacks started from it can already reach this
		// object.
		JobsLoadInitial.ituiMain = this;
		init();
	}

	void setadf () {
		
	}

    public Demo openLogin;
	public void init()
	{
		
		int flag = 0;    

		Demo testShell = gameObject.GetComponent<Demo>();
		if(testShell.isLogin())
		{
			testShell.loginUser();
		}	

		customerSelect();
		
		if(flag == 0)
		{
			initContent1.init();
			initContent2.init();
			initContent3.init();
			initContent4.init();
			testShell.init();
			showStartGob(true);
			// After 3 seconds showMain hides the start object and shows the main view and tab.
			Invoke("showMain",3);
		}else
		{
			showMainAndTab(false);
		}
		
	}
	private void showStartGob(bool isBool)
	{
		startGob.SetActive(isBool);
	}

	private void showMain()
	{
		showStartGob(false);
		showMainAndTab(true);
	}

	private void showMainAndTab(bool isBool)
	{
		main.SetActive(isBool);
		mainTab.SetActive(isBool);
	}

	public void Update () {
		
  }

	public void showMain(bool isShow)
	{

	}

    public void showJobsInfo(JobsJobsInfo it,string fromId, string posId)
	{
		// The data is filled before activation, so the panel opens with this job's content.
		jobsInfoGob.init(it ,fromId,posId);
		jobsInfoGob.gameObject.SetActive(true);
	}

	public void closeJobsInfo()
	{
		jobsInfoGob.gameObject.SetActive(false);
	}

    public void openConnectCompany(JobsJobsInfo jobs,JobsCompanyInfo temp)
	{
		connectCompany.init(jobs,temp);
		connectCompany.gameObject.SetActive(true);

	}

    public void openUserExplain()
	{
		Demo tempObj = gameObject.GetComponent<Demo>();
		// Users who are not logged in go to phone registration instead of the form.
		if(!tempObj.isLogin())
		{
			tempObj.openRegUserPhone();
		}
		else
		{
			initUserExplain.init();
			initUserExplain.gameObject.SetActive(true);
		}
	}

	public void CopyToClipboard(long jobsId,string  fromId, string sortId, string input)
	{
		// Copies the text, records the copy with copyJobs and then shows a tip.
		UniClipboard.SetText(input);

		JobsLoadInitial.copyJobs(jobsId,fromId, sortId);
		UtilTips.showTips("复制成功", true);
	}

	//初始化用户信息
	public void initUserData(int platformType,string phone,string country)
	{
		JsonCommand tempJson = new JsonCommand("jobs.userLogin");
		tempJson.appendParam("mobilePhone",phone);
		// The country value is sent under platformUserId.
		tempJson.appendParam("platformUserId",country);
		tempJson.appendParam("version",Application.version);

		tempJson.appendParam("deviceName",SystemInfo.deviceName);
		tempJson.appendParam("deviceType",SystemInfo.deviceType);
		tempJson.appendParam("deviceModel",SystemInfo.deviceModel);
		tempJson.appendParam("deviceUniqueIdentifier",SystemInfo.deviceUniqueIdentifier);
		tempJson.appendParam("operatingSystem",SystemInfo.operatingSystem);
		
	
		GameAuxiliary.sendDataHttp(tempJson,userLoginData);
		// The main view and tab are shown at once, without waiting for the login reply.
		showMainAndTab(true);
	}

	public bool userLoginData(ReceiveData data)
	{
		if(data.isSuccess())
		{
			
			// A successful reply is read as JSON; its jobsUser object is stored in JobsLoadInitial
			// before openLogin.init runs.
			JsonReceiveData dataObj = (JsonReceiveData)data;
			var receiveDataArray = dataObj.Data;
			JsonData jobsUser = UtilJson.getData(receiveDataArray,"jobsUser");

			Log.warn("jobsUser "+jobsUser);
			JobsLoadInitial.JobsUserInfoBySingle(jobsUser);
			openLogin.init();
			return true;
		}
		return data.isSuccess();
	}

	public void clearUserData()
	{
		JobsLoadInitial.jobsUserInfoData = null;
		showMainAndTab(true);
	}

	public void customerSelect()
	{

		JsonCommand tempJson = new JsonCommand("jobs.JobsCustomerSelect");
		tempJson.appendParam("id",1);
		
		GameAuxiliary.sendDataHttp(tempJson,JobsCustomerSelectData);
	}

	public bool JobsCustomerSelectData(ReceiveData data)
	{
		if(data.isSuccess())
		{
			// Stores the jobsCustomer object, then passes the stored record to the about panel.
			JobsLoadInitial.JobsCustomerInfoBySingle(UtilJson.getData(((JsonReceiveData)data).Data,"jobsCustomer"));
				
			initAboutWe.initSuppotMe(JobsLoadInitial.JobsCustomerInfo);
			return true;
		}
		return data.isSuccess();
	}
}
