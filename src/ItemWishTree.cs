/*
 * Start only moves the close button and sizes the background of this panel; the text and button
 * arrays are not read here.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemWishTree : MonoBehaviour
{
    public Text[] titlelist;
    public Text[] textlist;
    public Button[] buttonlist;
    public GameObject back;
    public GameObject close;
    // Start is called before the first frame update
    void Start()
    {
        close.transform.localPosition = new Vector3(445, 220, 0);
        back.GetComponent<RectTransform>().sizeDelta = new Vector2(700, 385);
    }
}
