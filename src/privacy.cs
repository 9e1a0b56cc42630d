/*
 * Drives a consent popup and its document viewer. Start wires each assigned button and fills the
 * prompt from record 1 of infoprivacyword. init chooses which buttons the popup offers, and
 * initXieyi opens the xieyiGame panel with one of two texts from that same record. Accepting
 * stores a PlayerPrefs flag and hides the popup, closing only hides it, and cancelling quits the
 * application.
 */
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;
using UnityEngine.Events;
public class privacy : MonoBehaviour
{
    public Text promptText;
    public Button clsoeButton;
    public Button enterButton;
    public Button cancelButton;
    public Button yinsiButton;
    public Button yonghuButton;

    public GameObject xieyiGame;
    public GameObject conttent;
    public Text contTest;
    public Text titleText;
    public Button xieyiClsoeButtonl;
    // Start is called before the first frame update
    void Start()
    {
        if (clsoeButton != null)
        {
            clsoeButton.onClick.AddListener(clsoeButtonInit);
        }
        if (enterButton!=null)
        {
            enterButton.onClick.AddListener(enterButtonInit);
        }
        if (cancelButton!=null)
        {
            cancelButton.onClick.AddListener(cancelButtonInit);
        }
        if (yinsiButton!=null)
        {
            yinsiButton.onClick.AddListener(yinsiButtonInit);
        }
        if (yonghuButton!=null)
        {
            yonghuButton.onClick.AddListener(yonghuButtonInit);
        }
        if (xieyiClsoeButtonl != null)
        {
            xieyiClsoeButtonl.onClick.AddListener(xieyiClsoeButtonlInit);
        }
        infoprivacyword infoword= infoprivacyword.Get(1);
        if (promptText!=null)
        {
            promptText.text = infoword.prompt;
        }
    }
    /// <summary>
    /// Type 1 shows the accept and cancel pair with no close button; any other value shows only
    /// close. All three buttons are used here without null checks, so they must be assigned.
    /// </summary>
    public void init(int _type)
    {
        if (_type==1)
        {
            clsoeButton.gameObject.SetActive(false);
            enterButton.gameObject.SetActive(true);
            cancelButton.gameObject.SetActive(true);
        }
        else
        {
            clsoeButton.gameObject.SetActive(true);
            enterButton.gameObject.SetActive(false);
            cancelButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Type 1 loads the diet text, any other value the theUser text. The content transform is reset
    /// to the origin so a view that was scrolled earlier opens at its start.
    /// </summary>
    public void initXieyi(int _type)
    {
        if (contTest != null)
        {
            xieyiGame.SetActive(true);
            infoprivacyword infoword = infoprivacyword.Get(1);
            if (contTest != null)
            {
                if (_type == 1)
                {
                    titleText.text = "隐私条款";
                    contTest.text = infoword.diet;
                }
                else
                {
                    titleText.text = "用户协议";
                    contTest.text = infoword.theUser;
                }
                Debug.Log(contTest.GetComponent<Text>().flexibleHeight);
                conttent.transform.localPosition = new Vector3(0, 0, 0);
            }
            
        }
    }

    void yinsiButtonInit()
    {
        initXieyi(1);
    }
    void yonghuButtonInit()
    {
        initXieyi(2);
    }

    void enterButtonInit()
    {
        // Writes the string "true" under the "privacy" key; the popup itself never reads this key,
        // so whatever decides whether to show it must check it.
        PlayerPrefs.SetString("privacy", "true");
        if (this.gameObject!=null)
        {
            this.gameObject.SetActive(false);
        }
    }

    void clsoeButtonInit()
    {

        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
    void cancelButtonInit()
    {
        // Application.Quit has no effect while running in the Unity editor.
        Application.Quit();
    }

    void xieyiClsoeButtonlInit()
    {
        if (xieyiGame!=null)
        {
            xieyiGame.SetActive(false);
        }
    }
}
