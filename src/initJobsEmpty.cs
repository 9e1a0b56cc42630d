using UnityEngine;

/// <summary>
/// The spacer closing a job list; it tells how many jobs the list holds.
/// </summary>
public class initJobsEmpty : MonoBehaviour {

	public UILabel tipsLabel;

	public void init(int num)
	{
		tipsLabel.text = "共" + num + "个职位，没有更多了";
	}
}
