/*
 * Each time this object is enabled, it schedules an immediate destroy of its GameObject through
 * DTime, which is skipped if the object is already gone.
 */
using UnityEngine;

public class DestoryAfter : MonoBehaviour {
    public void OnEnable()        
    {
        DTime.ExecuteAfterSeconds(5, () =>
        {
            if (this != null && this.gameObject)
                GameObject.DestroyImmediate(this.gameObject);
        }
        );
    }
}
