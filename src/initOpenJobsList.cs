using UnityEngine;

/// <summary>
/// A full-screen job list opened from the home categories and the "me" page (favourites and the
/// application states); its edit button shows the rows' remove buttons.
/// </summary>
public class initOpenJobsList : MonoBehaviour {

	public GameObject jobsList;
	public GameObject closeBtn;
	public GameObject editBtn;
	public GameObject finishBtn;

	void Start () {
		UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
		UIEventListener.Get(editBtn).onClick = OnEditBtnClick;
		UIEventListener.Get(finishBtn).onClick = OnFinishBtnClick;
	}

	private initShowJobsList getList()
	{
		return jobsList.GetComponent<initShowJobsList>();
	}

	public void open(int showType)
	{
		gameObject.SetActive(true);
		getList().gogoInit(showType);
		showEdit(false);
	}

	/// <summary>
	/// Rebuilds the list after a job's details were closed, so favourites and applications changed
	/// there show.
	/// </summary>
	public void showListRefresh()
	{
		getList().gogoInit();
		showEdit(false);
	}

	private void showEdit(bool isEdit)
	{
		editBtn.SetActive(!isEdit);
		finishBtn.SetActive(isEdit);
	}

	void OnEditBtnClick(GameObject go)
	{
		getList().openButtonEnable();
		showEdit(true);
	}

	void OnFinishBtnClick(GameObject go)
	{
		getList().openButtonDisEnable();
		showEdit(false);
	}

	void OnCloseBtnClick(GameObject go)
	{
		gameObject.SetActive(false);
	}
}
