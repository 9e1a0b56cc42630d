/*
 * Keeps one instance of this component alive across scene loads and destroys any later duplicates.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobGA : MonoBehaviour {

	public static AdmobGA load;
	void Awake() {
		if (load == null) {
			DontDestroyOnLoad(gameObject);
			load = this;
		} else if (load != this) {
			Destroy(gameObject);
		}
	}
	// Use this for initialization
	void Start () {
        
	}
	
}
