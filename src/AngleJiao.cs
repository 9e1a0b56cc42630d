/*
 * On each left mouse press, logs an error-level message if obj2 is less than 2 units from play and
 * within 15 degrees of play's forward direction.
 */
using UnityEngine;
using WW;

public class AngleJiao : MonoBehaviour
{
    public GameObject play;
    public GameObject obj2;
    void Update()
    {
        if (Input.GetMouseButtonDown(0)) {
            Vector3 direction = obj2.transform.position - play.transform.position;
            if (direction.magnitude < 2 && Vector3.Angle(play.transform.forward, direction) < 15) {
                Log.error("进来");
            }
        }
      

    }
}
