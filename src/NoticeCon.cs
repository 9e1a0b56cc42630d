/*
 * Popup panel that finds its parts by child index on Start, wires its close button, and is shown
 * or hidden by toggling its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;
public class NoticeCon : MonoBehaviour
{
    public Button closeButton;

    public Text title;

    public Text des;
    public Button image;

    void Start()
    {
        // Overwrites the inspector references by position: child 0 is the image button, 2 the
        // title, 3 the description and 4 the close button, so reordering the children breaks the
        // lookup.
        image = transform.GetChild(0).GetComponent<Button>();
        closeButton = transform.GetChild(4).GetComponent<Button>();
        title = transform.GetChild(2).GetComponent<Text>();
        des = transform.GetChild(3).GetComponent<Text>();
        closeButton.onClick.AddListener(CloseGameobject);
    }
    public void CloseGameobject()
    {
        gameObject.SetActive(false);

    }

    public void OpenGameobject()
    {
        gameObject.SetActive(true);

    }

}
