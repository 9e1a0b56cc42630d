/*
 * init stores the job and its company for the copy button and fills the labels, blanking them when
 * the company is null. With no company the copy button does nothing; otherwise it passes the job
 * id and the contact text to ituiMain.CopyToClipboard.
 */
using UnityEngine;
using WW;

/// <summary>
/// Contact-company page for a job: the company and its contact (QQ, WeChat or phone), with a
/// button copying the contact.
/// </summary>
public class initLinkCompany : MonoBehaviour {

	public UILabel jobsName;
	public UILabel companyName;
	public UILabel connectType;
	public UILabel connectContent;
	public GameObject copyBtn;
	public GameObject closeBtn;

	JobsJobsInfo itJobsJobsInfo;
	JobsCompanyInfo itJobsCompanyInfo;

	void Start () {
		UIEventListener.Get(copyBtn).onClick = OnCopyBtnClick;
		UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
	}

	public void init(JobsJobsInfo jobs,JobsCompanyInfo temp)
	{
		itJobsJobsInfo = jobs;
		itJobsCompanyInfo = temp;
		// jobs is read before any null check, so it must not be null.
		jobsName.text = jobs.Name;
		if(temp != null)
		{
			companyName.text = temp.Name;
			// Type 1 shows QQ, 2 WeChat, and any other value phone.
			connectType.text = initPhone.getConnectTypeStr(temp.ConnectType);
			connectContent.text = temp.ConnectContent;
		}
		else
		{
			companyName.text = "";
			connectType.text = "";
			connectContent.text = "";
		}
	}

	void OnCopyBtnClick(GameObject go)
	{
		if(itJobsCompanyInfo != null)
		{
			JobsLoadInitial.ituiMain.CopyToClipboard(itJobsJobsInfo.JobsId, "unknow", "unknow", itJobsCompanyInfo.ConnectContent);
		}
	}

	void OnCloseBtnClick(GameObject go)
	{
		gameObject.SetActive(false);
	}
}
