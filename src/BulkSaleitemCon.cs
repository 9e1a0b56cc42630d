/*
 * A MonoBehaviour whose only method, SetValue, has an empty body and does nothing.
 */
using UnityEngine;

public class BulkSaleitemCon : MonoBehaviour {
    public void SetValue()
    {
        

    }
}
