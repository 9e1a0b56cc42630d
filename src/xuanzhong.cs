/*
 * When disabled, deactivates its own object: at once if it is still active in the hierarchy,
 * otherwise on the first LateUpdate after an inactive ancestor is turned back on.
 */
using UnityEngine;

public class xuanzhong : MonoBehaviour
{
    public Transform oldParent;

    private bool pendingHide;

    public void OnEnable()
    {

    }
    public void OnDisable()
    {
        if (this.gameObject.activeInHierarchy) this.gameObject.SetActive(false);
        else if (this.gameObject.activeSelf) pendingHide = true;
    }

    private void LateUpdate()
    {
        if (pendingHide)
        {
            pendingHide = false;
            this.gameObject.SetActive(false);
        }
    }
}
