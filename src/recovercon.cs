/*
 * Runs the two-tab recovery panel, with one tab for each recoverItemcon list. Start sets each tab
 * icon and names the tab after its label. A toggle that turns on plays a sound and routes through
 * tipbtnlistClick to OpenView1 or OpenView2. These set the toggles and views and swap the large
 * title sprite. Each enable reopens the first tab, and the lists fill the two hint texts through
 * Instance and SetTextListValue.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
public class recovercon : MonoBehaviour
{
    public List<Toggle> tipbtnlist;
    public GameObject[] ViewList;
    public Button closeBtn;
    public Image titleimg;
    public Text[] textList;
    public static recovercon Instance;
    /// <summary>
    /// These three arrays run in tab order: the label, the small tab icon and the large title icon.
    /// </summary>
    string[] tipbtnlists = new string[] { "元宝回收", "神域回收" };
    string[] tipbtnimglists = new string[] { "smallTitle_23", "smallTitle_24" };
    string[] tipbtnimglistsLong = new string[] { "bigTitle_6", "bigTitle_21" };
    private void Awake() {
        Instance = this;
    }
    private void OnEnable() {
        OpenView1();
    }
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < tipbtnlists.Length; i++) {
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + tipbtnimglists[i]);
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().SetNativeSize();
            tipbtnlist[i].gameObject.name = tipbtnlists[i];
        }
        tipbtnlist[0].onValueChanged.AddListener(btn_1);
        tipbtnlist[1].onValueChanged.AddListener(btn_2);
        closeBtn.onClick.AddListener(OnCloseClick);
    }
    void btn_1(bool arg0) {
        if (arg0==true) {
            BriraTroHelper.instance.PlaySound(2);
            tipbtnlistClick(tipbtnlists[0]);
        }
    }
    void btn_2(bool arg0) {
        if (arg0 == true) {
            BriraTroHelper.instance.PlaySound(2);
            tipbtnlistClick(tipbtnlists[1]);
        }
    }
    void tipbtnlistClick(string strs) {
        if (strs == tipbtnlists[0]) {
            OpenView1(); return;
        }
        if (strs == tipbtnlists[1]) {
            OpenView2(); return;
        }
    }
    public void  OnCloseClick()
    {
        BriraTroHelper.instance.PlaySound(1);
        gameObject.SetActive(false);
    }
    public void SetView(bool istrue,  bool istrue2, bool istrue3, bool istrue4, bool istrue5, bool istrue6) {
        tipbtnlist[0].isOn = istrue ;
        tipbtnlist[1].isOn = istrue2;
        // The shown tab's toggle is disabled so a click cannot turn it off and leave no tab on.
        tipbtnlist[0].enabled = !istrue;
        tipbtnlist[1].enabled = !istrue2;
        ViewList[0].gameObject.SetActive(istrue);
        ViewList[1].gameObject.SetActive(istrue2);
    }
    public  void OpenView1(){
        SetView(true, false, false, false, false, false);
        titleimg.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigTitle/" + tipbtnimglistsLong[0]);
    }
    public void OpenView2() {
        SetView(false, true, false, false, false, false);
        titleimg.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigTitle/" + tipbtnimglistsLong[1]);
    }
    /// <summary>
    /// textList needs at least two Text fields; each call replaces both lines.
    /// </summary>
    public void SetTextListValue(string des_1 , string des_2) {
        textList[0].text = des_1;
        textList[1].text = des_2;
    }
}
