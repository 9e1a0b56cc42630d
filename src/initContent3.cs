using UnityEngine;

/// <summary>
/// Messages page: the jobs the user applied for, each with its contact-company button.
/// </summary>
public class initContent3 : MonoBehaviour {

	public GameObject jobsList;

	public void init()
	{
		jobsList.GetComponent<initShowJobsList>().gogoInit(12);
	}
}
