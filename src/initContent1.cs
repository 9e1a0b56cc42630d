using UnityEngine;

/// <summary>
/// Home page: the tips banner, the home job list and the category entries (high-pay daily,
/// work from home, quick start, guaranteed pay, all), each opening the full list of its kind.
/// </summary>
public class initContent1 : MonoBehaviour {

	public initJobsTips initJobsTips;
	public GameObject jobsList;
	public initOpenJobsList openJobsList;

	public GameObject typeBtn1;
	public GameObject typeBtn2;
	public GameObject typeBtn3;
	public GameObject typeBtn4;
	public GameObject typeBtn5;

	void Start () {
		// showType 2..6 of initShowJobsList
		UIEventListener.Get(typeBtn1).onClick = delegate { openJobsType(2); };
		UIEventListener.Get(typeBtn2).onClick = delegate { openJobsType(3); };
		UIEventListener.Get(typeBtn3).onClick = delegate { openJobsType(4); };
		UIEventListener.Get(typeBtn4).onClick = delegate { openJobsType(5); };
		UIEventListener.Get(typeBtn5).onClick = delegate { openJobsType(6); };
	}

	public void init()
	{
		initJobsTips.init();
		jobsList.GetComponent<initShowJobsList>().gogoInit(0);
	}

	public void openJobsType(int showType)
	{
		openJobsList.open(showType);
	}
}
