/*
 * Fills the two counters from the in-memory favourite and application lists of JobsLoadInitial
 * whenever the page is enabled. Sends each list button through a login check before the shared
 * full-screen list opens. Posts non-empty feedback text to the server and clears the input only
 * when the reply reports success.
 */
using UnityEngine;
using WW;

/// <summary>
/// "Me" page: résumé, favourites, the application lists by state, about/customer service, the
/// agreement and feedback. Favourites, applications and résumé need a logged-in user.
/// </summary>
public class initContent4 : MonoBehaviour {

	public UILabel favoriteNum;
	public UILabel applyNum;

	public GameObject explainBtn;
	public GameObject favoriteBtn;
	public GameObject applyBtn1;
	public GameObject applyBtn2;
	public GameObject applyBtn3;
	public GameObject applyBtn4;
	public GameObject aboutBtn;
	public GameObject agreementBtn;

	public UIInput opinionInput;
	public GameObject opinionBtn;

	public initOpenJobsList openJobsList;

	void Start () {
		UIEventListener.Get(explainBtn).onClick = OnExplainBtnClick;
		// showType 7..11 of initShowJobsList
		UIEventListener.Get(favoriteBtn).onClick = delegate { openJobsType(7); };
		UIEventListener.Get(applyBtn1).onClick = delegate { openJobsType(8); };
		UIEventListener.Get(applyBtn2).onClick = delegate { openJobsType(9); };
		UIEventListener.Get(applyBtn3).onClick = delegate { openJobsType(10); };
		UIEventListener.Get(applyBtn4).onClick = delegate { openJobsType(11); };
		UIEventListener.Get(aboutBtn).onClick = OnAboutBtnClick;
		UIEventListener.Get(agreementBtn).onClick = OnAgreementBtnClick;
		UIEventListener.Get(opinionBtn).onClick = OnOpinionBtnClick;
	}

	/// <summary>
	/// Runs on every activation, so counts changed while the page was hidden show when it returns;
	/// in Unity it also runs before Start on the first enable.
	/// </summary>
	void OnEnable()
	{
		init();
	}

	public void init()
	{
		// The counts come from lists already held by JobsLoadInitial, not from a server request.
		favoriteNum.text = JobsLoadInitial.JobsFavoriteInfoList.Count.ToString();
		applyNum.text = JobsLoadInitial.JobsApplyInfoList.Count.ToString();
	}

	/// <summary>
	/// When no user is logged in, the phone registration panel of the main Demo component opens and
	/// false is returned, so openJobsType opens no list.
	/// </summary>
	private bool checkLogin()
	{
		Demo demoShell = JobsLoadInitial.ituiMain.gameObject.GetComponent<Demo>();
		if(!demoShell.isLogin())
		{
			demoShell.openRegUserPhone();
			return false;
		}
		return true;
	}

	public void openJobsType(int showType)
	{
		if(checkLogin())
		{
			openJobsList.open(showType);
		}
	}

	void OnExplainBtnClick(GameObject go)
	{
		JobsLoadInitial.ituiMain.openUserExplain();
	}

	void OnAboutBtnClick(GameObject go)
	{
		JobsLoadInitial.ituiMain.initAboutWe.gameObject.SetActive(true);
	}

	void OnAgreementBtnClick(GameObject go)
	{
		JobsLoadInitial.ituiMain.initJobsAgreement.gameObject.SetActive(true);
	}

	/// <summary>
	/// 意见反馈
	/// </summary>
	void OnOpinionBtnClick(GameObject go)
	{
		// Input that UtilTools.checkStrNull flags only shows a tip, and no request is sent.
		if(UtilTools.checkStrNull(opinionInput.value))
		{
			UtilTips.showTips("请输入反馈内容",true);
			return;
		}
		JsonCommand tempJson = new JsonCommand("jobs.userOpinionAdd");
		tempJson.appendParam("userId",JobsLoadInitial.getUserId());
		tempJson.appendParam("opinion",opinionInput.value);
		// The reply is handled by userOpinionAddData.
		GameAuxiliary.sendDataHttp(tempJson,userOpinionAddData);
	}

	/// <summary>
	/// On failure the typed text stays in the input for another try; the method returns the reply's
	/// success flag either way.
	/// </summary>
	public bool userOpinionAddData(ReceiveData data)
	{
		if(data.isSuccess())
		{
			opinionInput.value = "";
			UtilTips.showTips("感谢您的反馈",true);
			return true;
		}
		return data.isSuccess();
	}
}
