using UnityEngine;
using QUAVIRA;

/// <summary>
/// Holds references to the feedback panel's titles, texts, buttons and its back and close objects;
/// it has no behaviour of its own.
/// </summary>
public class ItemFeedBack : MonoBehaviour
{
    public UnityEngine.UI.Text[] titlelist;
    public UnityEngine.UI.Text[] textlist;
    public UnityEngine.UI.Button[] buttonlist;
    public GameObject back;
    public GameObject close;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
