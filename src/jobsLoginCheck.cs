using UnityEngine;

public class jobsLoginCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Logged in means a non-empty phone string is stored in PlayerPrefs.
	/// </summary>
	public bool isLogin()
	{
		if(UnityEngine.PlayerPrefs.GetString("phone") != null &&  UnityEngine.PlayerPrefs.GetString("phone") != "")
		{
			return true;
		}	
		return false;
	}
		
}
