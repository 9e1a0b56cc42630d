using UnityEngine;
using System.Collections.Generic;
using WW;

/// <summary>
/// The home page's banner of tips: each tip points at a job; pages turn by swipe or button
/// (ScrollviewUI "jobsTips") and wrap around; a click opens the shown job.
/// </summary>
public class initJobsTips : MonoBehaviour {

	public UILabel jobsName;
	public UILabel jobsMoney;
	public UILabel pageLabel;

	private int currPage = 0;
	private List<long> tipsIds = new List<long>();
	JobsJobsInfo itJobsJobsInfo;

	void OnEnable()
	{
		// The tips may arrive after the banner was first built.
		init();
	}

	public void init()
	{
		tipsIds = new List<long>(JobsLoadInitial.JobsTipsInfoList.Keys);
		tipsIds.Sort();
		if(currPage >= tipsIds.Count)
		{
			currPage = 0;
		}
		showPage();
	}

	/// <summary>
	/// Steps the banner by showID pages (-1 or +1), wrapping past either end.
	/// </summary>
	public void changePage(int showID)
	{
		if(tipsIds.Count == 0)
		{
			return;
		}
		currPage = ((currPage + showID) % tipsIds.Count + tipsIds.Count) % tipsIds.Count;
		showPage();
	}

	private void showPage()
	{
		itJobsJobsInfo = null;
		if(tipsIds.Count > 0)
		{
			itJobsJobsInfo = JobsLoadInitial.getJobsInfoByTipsId((int)tipsIds[currPage]);
			pageLabel.text = (currPage + 1) + "/" + tipsIds.Count;
		}
		else
		{
			pageLabel.text = "";
		}
		if(itJobsJobsInfo != null)
		{
			jobsName.text = itJobsJobsInfo.Name;
			jobsMoney.text = itJobsJobsInfo.MoneyInfo;
		}
		else
		{
			jobsName.text = "";
			jobsMoney.text = "";
		}
	}

	// NGUI sends OnClick to the clicked banner.
	void OnClick()
	{
		if(itJobsJobsInfo != null)
		{
			JobsLoadInitial.Instance.openJobsInfo(itJobsJobsInfo, "Tips", tipsIds[currPage].ToString());
		}
	}
}
