/*
 * Fills the about page's contact labels and version number, then wires a copy button that puts the
 * shown QQ number on the clipboard with a tip, and a close button that hides the page.
 */
using UnityEngine;
using WW;

/// <summary>
/// About page with the customer-service contacts (QQ, mail, service hours) from
/// jobs.JobsCustomerSelect and the app version.
/// </summary>
public class initAboutWe : MonoBehaviour {

	public UILabel customerQQ;
	public UILabel customerMail;
	public UILabel customerGo;
	public UILabel versionLabel;
	public GameObject copyQQBtn;
	public GameObject closeBtn;

	void Start () {
		UIEventListener.Get(copyQQBtn).onClick = OnCopyQQBtnClick;
		UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
	}

	public void initSuppotMe(JobsCustomerInfo temp)
	{
		// The version is set before the null check, so it shows even when no contact info was
		// passed.
		versionLabel.text = Application.version;
		if(temp == null)
		{
			return;
		}
		customerQQ.text = temp.Customer_qq;
		customerMail.text = temp.Customer_mail;
		customerGo.text = temp.Customer_go;
	}

	void OnCopyQQBtnClick(GameObject go)
	{
		// Copies whatever the label shows, so the copy depends on initSuppotMe having run.
		UniClipboard.SetText(customerQQ.text);
		UtilTips.showTips("复制成功", true);
	}

	void OnCloseBtnClick(GameObject go)
	{
		gameObject.SetActive(false);
	}
}
