using UnityEngine;

/// <summary>
/// The user agreement page, opened from the login panel and the "me" page.
/// </summary>
public class initJobsAgreement : MonoBehaviour {

	public UILabel titleLabel;
	public GameObject closeBtn;

	void Start () {
		titleLabel.text = "用户协议";
		UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
	}

	void OnCloseBtnClick(GameObject go)
	{
		gameObject.SetActive(false);
	}
}
