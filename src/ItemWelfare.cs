using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Welfare panel; on start it moves the close button and resizes the background to fit.
/// </summary>
public class ItemWelfare : MonoBehaviour
{
    public Text[] titlelist;
    public Text[] textlist;
    public Button[] buttonlist;
    public GameObject back;
    public GameObject close;
    // Start is called before the first frame update
    void Start()
    {
        close.transform.localPosition = new Vector3(430, 218, 0);
        back.GetComponent<RectTransform>().sizeDelta = new Vector2(695, 385);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
