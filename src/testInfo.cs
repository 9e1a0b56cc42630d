using UnityEngine;
using QUAVIRA;
/// <summary>
/// 加载信息类
/// </summary>
public class testInfo : MonoBehaviour {
    // Use this for initialization
    void Awake () {
        
    }

    /// <summary>
    /// Prints 1 to the Unity console once, when the object starts.
    /// </summary>
    void Start () {
        Debug.Log(1);
    }
}
