using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Caches the Image on the same object; it is not used anywhere else.
/// </summary>
public class TiaoshiUgui : MonoBehaviour
{

    //窗口大小
    Image _image;

    // Use this for initialization
    void Start()
    {
        _image = GetComponent<Image>();


    }

    // Update is called once per frame
    void Update()
    {

    }
}
