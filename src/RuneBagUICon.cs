/*
 * Drives the rune bag panel, where three tab buttons each show one of three child pages and
 * highlight their own label, and a fourth button opens the bulk sale popup. Awake caches the
 * children by path, OnEnable returns the panel to the first page, and Start finds the popup and
 * the controller of each page. Every tab switch goes through OpenruneBagGameItemUI_N, which
 * activates one page, hides the other two, and then syncs the toggles and label colors. Other code
 * calls RefreshBodyWear to redraw one page by rune type, and that call depends on Start having
 * already assigned the page controllers.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;
public class RuneBagUICon : MonoBehaviour {

    UILabel button_label_1;
    UILabel button_label_2;
    UILabel button_label_3;
    UILabel button_label_4;
    UILabel button_label_5;

    UIButton Button_1;
    UIButton Button_2;
    UIButton Button_3;
    UIButton Button_4;
    GameObject runeBagGameItemUI_1;
    GameObject runeBagGameItemUI_2;
    GameObject runeBagGameItemUI_3;
    runeBagGameItemUICon runeBagGameItemUICon_1;
    runeBagGameItemUICon runeBagGameItemUICon_2;
    runeBagGameItemUICon runeBagGameItemUICon_3;
    public List<GameObject> runeBagGameList;
    TypeValueFloat strRune;
    BulkSalePopupUICon bulksalepopup;
    /// <summary>
    /// Each Awake assigns this field, so it holds whichever instance woke most recently.
    /// </summary>
    public static RuneBagUICon _instance;

    UIToggle toggle_1;
    UIToggle toggle_2;
    UIToggle toggle_3;
    /// <summary>
    /// Awake has already filled the toggle and label fields by the time this runs, so every
    /// re-enable of the panel comes back on page 1 with its tab selected.
    /// </summary>
    void OnEnable()
    {
        BacktoOrigin();
        ChaneToggle(1);
    }

    public void BacktoOrigin()
    {
        strRune = RuneManager._instance.strRune1;
        OpenruneBagGameItemUI_1();
    }

    void Awake()
    {
        _instance = this;
        Button_1 = transform.Find("Button_1").GetComponent<UIButton>();
        Button_2 = transform.Find("Button_2").GetComponent<UIButton>();
        Button_3 = transform.Find("Button_3").GetComponent<UIButton>();
        Button_4 = transform.Find("Button_4").GetComponent<UIButton>();
        button_label_1 = transform.Find("Button_1/Label").GetComponent<UILabel>();
        button_label_2 = transform.Find("Button_2/Label").GetComponent<UILabel>();
        button_label_3 = transform.Find("Button_3/Label").GetComponent<UILabel>();
        button_label_4 = transform.Find("Button_4/Label").GetComponent<UILabel>();
        runeBagGameItemUI_1 = transform.Find("runeBagGameItemUI_1").gameObject;
        runeBagGameItemUI_2 = transform.Find("runeBagGameItemUI_2").gameObject;
        runeBagGameItemUI_3 = transform.Find("runeBagGameItemUI_3").gameObject;

        // Each toggle is the UIToggle on the button that owns the label, which keeps labels and
        // toggles paired by index. Button 4 gets no toggle.
        toggle_1 = button_label_1.transform.parent.gameObject.GetComponent<UIToggle>();
        toggle_2 = button_label_2.transform.parent.gameObject.GetComponent<UIToggle>();
        toggle_3 = button_label_3.transform.parent.gameObject.GetComponent<UIToggle>();
    }
    void Start()
    {
        // GameObject.Find only returns active objects, so the popup is reached through its named
        // root and then Transform.Find, which also finds inactive children.
        bulksalepopup = GameObject.Find("BulkSalePopupUI").transform.Find("BulkSalePopupUI").GetComponent<BulkSalePopupUICon>();
        Init();
        runeBagGameItemUICon_1 = runeBagGameItemUI_1.GetComponent<runeBagGameItemUICon>();
        runeBagGameItemUICon_2 = runeBagGameItemUI_2.GetComponent<runeBagGameItemUICon>();
        runeBagGameItemUICon_3 = runeBagGameItemUI_3.GetComponent<runeBagGameItemUICon>();
    }

    /// <summary>
    /// Sends a refresh to the page controller for runetype 1, 2 or 3 and always passes false as the
    /// last argument. Any other type only logs an error. For example, RefreshBodyWear(2, true,
    /// true, 4) calls UpdateDate(true, true, 4, false) on the second page.
    /// </summary>
    public void RefreshBodyWear(int runetype, bool isOpen = false,bool isHave=false,int Runeposition=0)
    {
        if (runetype == 1)
        {
           runeBagGameItemUICon_1.UpdateDate(isOpen,isHave,Runeposition,false);
            return;
        }
        if (runetype == 2)
        {
            runeBagGameItemUICon_2.UpdateDate(isOpen,isHave, Runeposition,false);
            return;
        }
        if (runetype == 3)
        {
           runeBagGameItemUICon_3.UpdateDate(isOpen,isHave, Runeposition,false);
            return;
        }
        Log.error("需要刷新的装备传参有问题");
    }


    /// <summary>
    /// A value other than 1, 2 or 3 leaves every toggle as it was, but the labels are still
    /// recolored.
    /// </summary>
    void ChaneToggle(int toggle)
    {
        if (toggle == 1)
        {
            toggle_1.Set(true , true);
            toggle_2.Set(false, true);
            toggle_3.Set(false, true);
        }
        else if (toggle == 2)
        {
            toggle_1.Set(false, true);
            toggle_2.Set(true, true);
            toggle_3.Set(false, true);
        }
        else if (toggle == 3)
        {
            toggle_1.Set(false, true);
            toggle_2.Set(false, true);
            toggle_3.Set(true, true);
        }
        ChangeToggleColor();
    }
    /// <summary>
    /// The selected tab's label turns white and the other two turn aqua. The checks run in order,
    /// so if more than one toggle were on, the last one checked would decide. Label 4 keeps its
    /// color.
    /// </summary>
    void ChangeToggleColor()
    {
        if (toggle_1.value == true)
        {
            
            button_label_1.color = GameColor.getColor(colorType.White);
            button_label_2.color = GameColor.getColor(colorType.Aqua);
            button_label_3.color = GameColor.getColor(colorType.Aqua);
        }
        if (toggle_2.value == true)
        {
            button_label_1.color = GameColor.getColor(colorType.Aqua);
            button_label_2.color = GameColor.getColor(colorType.White);
            button_label_3.color = GameColor.getColor(colorType.Aqua);
        }
        if (toggle_3.value)
        {
            button_label_1.color = GameColor.getColor(colorType.Aqua);
            button_label_2.color = GameColor.getColor(colorType.Aqua);
            button_label_3.color = GameColor.getColor(colorType.White);
        }
    }
    //初始化
    public void Init()
    {
        // Each tab label is a translated string looked up by numeric id.
        button_label_1.text = GameTranslation.getTranslationStr(800113);
        button_label_2.text = GameTranslation.getTranslationStr(800114);
        button_label_3.text = GameTranslation.getTranslationStr(800115);
        button_label_4.text = GameTranslation.getTranslationStr(800119);
    }

    public void Button_Click_1()
    {
        OpenruneBagGameItemUI_1();
    }

    public void Button_Click_2()
    {
        OpenruneBagGameItemUI_2();
    }

    public void Button_Click_3()
    {
        OpenruneBagGameItemUI_3();
    }

    /// <summary>
    /// Only shows the popup; what the popup displays is left to its own controller.
    /// </summary>
    public void Button_Click_4()
    {
        bulksalepopup.gameObject.SetActive(true);
    }
    /// <summary>
    /// Each caller below passes true for exactly one page, so only one page is visible at a time.
    /// </summary>
    void SetruneBagGameItemUI(bool isShow,bool isShow_2,bool isShow_3)
    {
        NGUITools.SetActive(runeBagGameItemUI_1, isShow);
        NGUITools.SetActive(runeBagGameItemUI_2, isShow_2);
        NGUITools.SetActive(runeBagGameItemUI_3, isShow_3);
    }
    public void OpenruneBagGameItemUI_1()
    {
        SetruneBagGameItemUI(true, false, false);
        ChaneToggle(1);
    }
    public void OpenruneBagGameItemUI_2()
    {
        SetruneBagGameItemUI(false, true, false);
        ChaneToggle(2);
    }
    public void OpenruneBagGameItemUI_3()
    {
        SetruneBagGameItemUI(false, false, true);
        ChaneToggle(3);
    }

}
