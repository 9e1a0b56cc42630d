using UnityEngine;
using WW;

/// <summary>
/// The company's contact line in a job's details (QQ, WeChat or phone); its copy button copies the
/// contact through the details panel.
/// </summary>
public class initPhone : MonoBehaviour {

	public UILabel connectType;
	public UILabel connectContent;
	public GameObject copyBtn;

	void Start () {
		UIEventListener.Get(copyBtn).onClick = OnCopyBtnClick;
	}

	public void init(JobsCompanyInfo temp)
	{
		connectType.text = getConnectTypeStr(temp.ConnectType);
		connectContent.text = temp.ConnectContent;
	}

	public static string getConnectTypeStr(int type)
	{
		if(type == 1)
		{
			return "QQ";
		}
		else if(type == 2)
		{
			return "微信";
		}
		else
		{
			return "电话";
		}
	}

	void OnCopyBtnClick(GameObject go)
	{
		initShowJobsInfo info = GetComponentInParent<initShowJobsInfo>();
		if(info != null)
		{
			info.copyConnectContent();
		}
	}
}
