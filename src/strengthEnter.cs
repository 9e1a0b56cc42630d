/*
 * A simple panel that sets its title from translated string 39 and hides itself when either close
 * button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class strengthEnter : MonoBehaviour
{
    public Text titleText;
    public Button closeButton;
    public Button blackCloseButton;
    void Start()
    {
        // Either button may be left unassigned; the null checks then skip wiring it.
        if (closeButton != null)
            closeButton.onClick.AddListener(closeButtonInit);
        if (blackCloseButton != null)
            blackCloseButton.onClick.AddListener(closeButtonInit);
        if (titleText != null)
            titleText.text = GameMoreLanguage.getTranslationStrId(39);
    }
    ///<summary>关闭</summary>
    private void closeButtonInit()
    {
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }
    }
}
