using UnityEngine;

public class xuanzhong : MonoBehaviour
{
    public Transform oldParent;

    public void OnEnable()
    {

    }
    /// <summary>
    /// Deactivates itself when disabled, so it stays off when its parent is enabled again.
    /// </summary>
    public void OnDisable()
    {
        this.gameObject.SetActive(false);
    }
}
