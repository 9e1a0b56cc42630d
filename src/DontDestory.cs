using UnityEngine;

public class DontDestory : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The object survives scene loads.
		DontDestroyOnLoad(gameObject);
	}
}
