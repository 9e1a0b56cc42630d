/*
 * On enable, moves its own RectTransform 0.01 forward on local z and hides the parent's second
 * child.
 */
using UnityEngine;
public class JoyStackccFuzhu : MonoBehaviour
{
    public void OnEnable()
    {
        RectTransform a = transform.GetComponent<RectTransform>();
        a.localPosition = a.localPosition + new Vector3(0, 0, 0.01f);
        transform.parent.GetChild(1).gameObject.SetActive(false);
    }
}
