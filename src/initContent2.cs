using UnityEngine;

/// <summary>
/// Featured page: the featured job list.
/// </summary>
public class initContent2 : MonoBehaviour {

	public GameObject jobsList;

	public void init()
	{
		jobsList.GetComponent<initShowJobsList>().gogoInit(1);
	}
}
