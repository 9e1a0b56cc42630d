/*
 * Unity component that logs the player id through WW.Log.error on Start.
 */
using UnityEngine;


public class MainInit : MonoBehaviour
{

	void Start ()
    {
        WW.Log.error(WW.UtilConnection.PlayerId);
    }

	void Update ()
    {
	
	}

}
