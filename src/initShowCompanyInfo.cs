using UnityEngine;
using WW;

/// <summary>
/// The company block of a job's details: name, certification and star rating. A job whose company
/// hasn't been loaded shows an empty block.
/// </summary>
public class initShowCompanyInfo : MonoBehaviour {

	public UILabel companyName;
	public UILabel companyCert;
	public UILabel companyStar;

	public void init(JobsCompanyInfo temp)
	{
		if(temp == null)
		{
			companyName.text = "";
			companyCert.text = "";
			companyStar.text = "";
			return;
		}
		companyName.text = temp.Name;
		companyCert.text = temp.IsCert == 1 ? "已认证" : "未认证";
		companyStar.text = new string('★', Mathf.Max(0, temp.StarNum));
	}
}
