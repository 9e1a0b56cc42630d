using UnityEngine;
using WW;

/// <summary>
/// One row of a job list: shows the job and its company, opens the job's details on click, and
/// carries two extra buttons: a contact-company button (message list) and a remove button shown
/// while the list is in edit mode (favourites: drops the favourite; applications: withdraws it).
/// </summary>
public class initPB_JobsBase : MonoBehaviour {

	public UILabel jobsName;
	public UILabel jobsMoney;
	public UILabel jobsTips;
	public UILabel jobsTime;
	public UILabel companyName;

	public GameObject connectButton;
	public GameObject delButton;

	JobsJobsInfo itJobsJobsInfo;
	private string fromId; //职位物料来源id
	private int posId; //列表中的位置, 从1开始

	void Start () {
		UIEventListener.Get(connectButton).onClick = OnConnectButtonClick;
		UIEventListener.Get(delButton).onClick = OnDelButtonClick;
	}

	public void initData(JobsJobsInfo temp,string fromId,int posId)
	{
		itJobsJobsInfo = temp;
		this.fromId = fromId;
		this.posId = posId;

		jobsName.text = temp.Name;
		jobsMoney.text = temp.MoneyInfo;
		jobsTips.text = temp.TipsInfo;
		jobsTime.text = temp.JobsTime;
		JobsCompanyInfo company = JobsLoadInitial.JobsCompanyInfoGet(temp.CompanyId);
		companyName.text = company != null ? company.Name : "";

		connectButton.SetActive(false);
		delButton.SetActive(false);
	}

	/// <summary>
	/// 消息列表: 显示联系企业按钮
	/// </summary>
	public void showButton()
	{
		connectButton.SetActive(true);
	}

	/// <summary>
	/// 编辑状态: 显示或隐藏删除按钮
	/// </summary>
	public void disButton(bool isShow)
	{
		delButton.SetActive(isShow);
	}

	// NGUI sends OnClick to the clicked row.
	void OnClick()
	{
		if(itJobsJobsInfo != null)
		{
			JobsLoadInitial.Instance.openJobsInfo(itJobsJobsInfo, fromId, posId.ToString());
		}
	}

	void OnConnectButtonClick(GameObject go)
	{
		JobsLoadInitial.ituiMain.openConnectCompany(itJobsJobsInfo, JobsLoadInitial.JobsCompanyInfoGet(itJobsJobsInfo.CompanyId));
	}

	/// <summary>
	/// In the favourites list the row's favourite is dropped, in the application lists the
	/// application is withdrawn; the reply handlers rebuild the list.
	/// </summary>
	void OnDelButtonClick(GameObject go)
	{
		JsonCommand tempJson;
		if(fromId == "JobList_5")
		{
			tempJson = new JsonCommand("jobs.jobsFavoriteDel");
		}
		else
		{
			tempJson = new JsonCommand("jobs.JobsApplyDel");
		}
		tempJson.appendParam("userId",JobsLoadInitial.getUserId());
		tempJson.appendParam("jobsId",itJobsJobsInfo.JobsId);
		GameAuxiliary.sendDataHttp(tempJson);
	}
}
