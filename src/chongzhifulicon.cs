/*
 * Drives a four-tab welfare panel. Start decorates and names the four toggles and wires each to a
 * handler that opens its view. Every view switch turns exactly one toggle on and disables it,
 * shows the matching ViewList page and loads its big title image. The toggles, ViewList pages and
 * the three name arrays are matched by index 0 to 3. Awake publishes Instance so other code can
 * fill texts, open the item description popup or show the shop tip. Each enable hides the pack
 * details overlay and returns to the first tab.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class chongzhifulicon : MonoBehaviour {

    public System.Collections.Generic.List<Toggle> tipbtnlist;

    public GameObject[] ViewList;

    public Button closeBtn;

    public Image titleimage;

    public Text[] textList;

    public GameObject packDetailsParent;

    private GameObject itGame;

    /// <summary>
    /// Set to the most recently awakened panel, and still points to it while the panel is disabled.
    /// </summary>
    public static chongzhifulicon Instance;

    /// <summary>
    /// Tab labels. tipbtnlistClick compares against these, so the four labels must stay distinct.
    /// </summary>
    private string[] tipbtnlists = { "签到", "等级礼包", "充值回馈", "累充礼包" };
    private string[] tipbtnImagelists = { "smallTitle_16", "smallTitle_17", "smallTitle_18", "smallTitle_19" };
    private string[] tipbtnimagelistslong = { "bigTitle_28", "bigTitle_29", "bigTitle_30", "bigTitle_31" };

    public shopdescon itshopdesObj;

    public GameObject ShopTipObj;

    void Awake() {
        Instance = this;
    }

    void OnEnable() {
        setPackDetailsParentBool(false);
        OpenView1();
    }

    void Start() {
        for (int i = 0; i < tipbtnlists.Length; i++) {
            // Child 1 of each toggle holds its small title image. SetNativeSize then resizes it to
            // match the loaded sprite.
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + tipbtnImagelists[i]);
            //插件自带
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().SetNativeSize();

            tipbtnlist[i].gameObject.name = tipbtnlists[i];
        }
        // Each handler acts only when its toggle turns on, so a toggle switched off by SetView
        // triggers nothing.
        tipbtnlist[0].onValueChanged.AddListener(btn_1);
        tipbtnlist[1].onValueChanged.AddListener(btn_2);
        tipbtnlist[2].onValueChanged.AddListener(btn_3);
        tipbtnlist[3].onValueChanged.AddListener(btn_4);

        closeBtn.onClick.AddListener(OnCloseClick);

        itshopdesObj.closeBtn.onClick.AddListener(CloseShopdesObj);
        // Both the close button and the main button of the description popup hide it and play the
        // click sound.
        itshopdesObj.button.onClick.AddListener(CloseShopdesObj);
    }


    private void CloseShopdesObj() {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        CloseItshopdesObj();
    }

    private void btn_1(bool arg0) {
        if (arg0) {
            tipbtnlistClick(tipbtnlists[0]);
        }
    }

    private void btn_2(bool arg0) {
        if (arg0) {
            tipbtnlistClick(tipbtnlists[1]);
        }
    }

    private void btn_3(bool arg0) {
        if (arg0) {
            tipbtnlistClick(tipbtnlists[2]);
        }
    }

    private void btn_4(bool arg0) {
        if (arg0) {
            tipbtnlistClick(tipbtnlists[3]);
        }
    }


    private void tipbtnlistClick(string strs) {
        BriraTroHelper.instance.PlaySound(2);

        if (strs == tipbtnlists[0]) {
            OpenView1();
        } else if (strs == tipbtnlists[1]) {
            OpenView2();
        } else if (strs == tipbtnlists[2]) {
            OpenView3();
        } else if (strs == tipbtnlists[3]) {
            OpenView4();
        }
    }


    /// <summary>
    /// 关闭界面
    /// </summary>
    public void OnCloseClick() {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Setting isOn raises onValueChanged once Start has added the listeners. A toggle turned on
    /// here runs its handler, which calls the same OpenView again and reapplies the same state.
    /// Disabling the active toggle stops the player from unchecking it.
    /// </summary>
    public void SetView(bool istrue, bool istrue2, bool istrue3, bool istrue4) {
        tipbtnlist[0].isOn = istrue;
        tipbtnlist[1].isOn = istrue2;
        tipbtnlist[2].isOn = istrue3;
        tipbtnlist[3].isOn = istrue4;

        tipbtnlist[0].enabled = !istrue;
        tipbtnlist[1].enabled = !istrue2;
        tipbtnlist[2].enabled = !istrue3;
        tipbtnlist[3].enabled = !istrue4;

        ViewList[0].gameObject.SetActive(istrue);
        ViewList[1].gameObject.SetActive(istrue2);
        ViewList[2].gameObject.SetActive(istrue3);
        ViewList[3].gameObject.SetActive(istrue4);
    }

    /// <summary>
    /// 修改图片
    /// </summary>
    void SetImage(int index) {
        // index must be 0 to 3 to pick one of the big title sprite names.
        titleimage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigTitle/" + tipbtnimagelistslong[index]);
        //插件自带
        titleimage.SetNativeSize();
    }

    public void OpenView1() {
        SetView(true, false, false, false);
        SetImage(0);
    }

    public void OpenView2() {
        SetView(false, true, false, false);
        SetImage(1);
    }

    public void OpenView3() {
        SetView(false, false, true, false);
        SetImage(2);
    }

    public void OpenView4() {
        SetView(false, false, false, true);
        SetImage(3);
    }

    public void SetTextValue(string des_1, string des_2) {
        textList[0].text = des_1;
        textList[1].text = des_2;
    }

    /// <summary>
    /// 打开或关闭提示框
    /// </summary>
    public void setPackDetailsParentBool(bool isShow) {
        // The pack details prefab is created on the first show and only toggled after that. Hiding
        // it before it exists does nothing.
        if (isShow) {
            if (itGame == null) {
                itGame = GameAuxiliary.getPrefab("Global/ui/equipUp/packDetails");
                itGame.name = "packDetails";
                RectTransform rectTransform = packDetailsParent.GetComponent<RectTransform>();
                itGame.transform.SetParent(rectTransform);
                itGame.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                itGame.gameObject.transform.localScale = new Vector3(1, 1, 1);

                itGame.SetActive(true);

                var comwidgets = itGame.GetComponent<RectTransform>();
                // Stretches the overlay over the whole parent with zero insets, full anchors, a
                // centred pivot and unit scale.
                comwidgets.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, 0);
                comwidgets.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, 0, 0);
                comwidgets.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 0);
                comwidgets.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, 0);
                comwidgets.anchorMin = new Vector2(0, 0);
                comwidgets.anchorMax = new Vector2(1, 1);
                comwidgets.anchoredPosition3D = new Vector3(0, 0, 0);
                comwidgets.localScale = new Vector3(1, 1, 1);
                comwidgets.pivot = new Vector2(0.5f, 0.5f);
            } else {
                itGame.SetActive(true);
            }
        } else {
            if (itGame != null) {
                itGame.SetActive(false);
            }
        }
    }

    private void SetItshopdesObj(bool istrue) {
        itshopdesObj.gameObject.SetActive(istrue);
    }

    private void OpenItshopdesObj() {
        SetItshopdesObj(true);
    }

    private void CloseItshopdesObj() {
        SetItshopdesObj(false);
    }

    /// <summary>
    /// 设置物品描述
    /// </summary>
    public void SetItshopdesObjValue(int qualityId, int ids, string namez, string namess, string names_2s, string dess, string imgbg = "") {
        OpenItshopdesObj();
        // Opens the popup first, then fills it, always with the "bigButton_35" button image.
        itshopdesObj.SetValue(qualityId, ids, namez, namess, names_2s, dess, imgbg, "bigButton_35");
    }


    public void OpenShopTipObj() {
        ShopTipObj.gameObject.SetActive(true);
    }

    public void CloseShopTipObj() {
        ShopTipObj.gameObject.SetActive(false);
    }

    public void OpenShopView() {
        // Does nothing when no shop tip object is assigned; OpenShopTipObj itself does not check
        // for that.
        if (ShopTipObj != null) {
            OpenShopTipObj();
        }
    }
}
