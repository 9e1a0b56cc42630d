using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the title, text and button lists for this panel.
/// </summary>
public class ItemShenJi : MonoBehaviour
{
    public Text[] titlelist;
    public Text[] textlist;
    public Button[] buttonlist;
    public GameObject back;
    public GameObject close;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < buttonlist.Length; i++)
        {
        }
    }
}
