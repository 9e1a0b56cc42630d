using UnityEngine;

public class eliminate : MonoBehaviour {

	// Use this for initialization
	void Start () {
        init();
	}
	
	// Update is called once per frame
	void Update () {

	}


    /// <summary>
    /// Only writes a log line. Start calls it once when the component starts.
    /// </summary>
    public void init() {
        WW.Log.log("aaa");
    }
}
