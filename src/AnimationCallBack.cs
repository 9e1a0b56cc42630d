/*
 * Logs an error that names the passed object and this game object.
 */
using UnityEngine;

public class AnimationCallBack : MonoBehaviour {

    public string functionName;

	void fun(Object o)
    {
        WW.Log.error(o+ "funObject"+ this.gameObject.name);
	}
}
