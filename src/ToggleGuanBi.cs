/*
 * Switches its Toggle off whenever this object is disabled, so it shows unticked when reopened.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class ToggleGuanBi : MonoBehaviour
{
    void OnDisable()
    {
        GetComponent<Toggle>().isOn = false;
    }
}
