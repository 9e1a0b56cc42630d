/*
 * Controls the rune screen's tab bar. Awake finds buttons, labels and the list and bag panels by
 * path and stores itself in _instance for other rune popups. Each enable returns to tab 1 with the
 * rune list shown and refreshes the currency label. The tab buttons switch the toggles, the label
 * colors and which panel is active. Disabling saves rune data only when GameVariable.IsSaveRune
 * was set.
 */
using UnityEngine;
using WW;
using WW.Base;


public class runeTabUICon : MonoBehaviour
{
    private GameObject runelistPre;
    private GameObject runeBagPre;
    private UIButton Button_1;
    private UIButton Button_2;
    private UIButton Button_3;
    private UILabel button_label_1;
    private UILabel button_label_2;
    private UILabel button_label_3;
    private UILabel button_label;
    private UILabel gemnum_label;

    private UIToggle toggle_1;
    private UIToggle toggle_2;

    /// <summary>
    /// The most recently awakened instance; SalePopupUICon calls RefreshRune through it after a
    /// sale.
    /// </summary>
    public static runeTabUICon _instance;
    // Use this for initialization
    void Awake()
    {
        _instance = this;
        // GameObject.Find searches the whole scene and finds only active objects, unlike
        // transform.Find, which looks under this object. gemnum and Buttonrune/Label must be
        // active when Awake runs.
        gemnum_label = GameObject.Find("gemnum").GetComponent<UILabel>();
        Button_1 = transform.Find("Button_1").GetComponent<UIButton>();
        Button_2 = transform.Find("Button_2").GetComponent<UIButton>();
        Button_3 = transform.Find("Button_3").GetComponent<UIButton>();

        Button_1.GetComponent<UIToggle>().Set(true, true);
        Button_2.GetComponent<UIToggle>().Set(false, true);

        button_label_1 = transform.Find("Button_1/Label").GetComponent<UILabel>();
        button_label_2 = transform.Find("Button_2/Label").GetComponent<UILabel>();
        button_label_3 = transform.Find("Button_3/Label").GetComponent<UILabel>();
        button_label = GameObject.Find("Buttonrune/Label").GetComponent<UILabel>();

        runelistPre = transform.Find("RuneList").gameObject;
        runeBagPre = transform.Find("RuneBag").gameObject;

        // The UIToggles on Button_1 and Button_2, reached through the parents of their labels.
        toggle_1 = button_label_1.transform.parent.gameObject.GetComponent<UIToggle>();
        toggle_2 = button_label_2.transform.parent.gameObject.GetComponent<UIToggle>();
    }
    void OnEnable()
    {
        ChaneToggle(1);
        openRunelistPreOrRuneBagPre();
        RefreshRune();
    }
    /// <summary>
    /// Above 100000 the balance is shown in thousands with a K, so 250000 shows as "250K". Values
    /// from 0 through 100000 show as they are, and a negative balance shows "0".
    /// </summary>
    public void RefreshRune()
    {
        if (GameVariable.Roler.getCoin(WW.coin_type.MoneyRune) > 100000)
        {
            gemnum_label.text = ((GameVariable.Roler.getCoin(WW.coin_type.MoneyRune)) / 1000).ToString() + "K";
        }
        else if (GameVariable.Roler.getCoin(WW.coin_type.MoneyRune) >= 0)
        {
            gemnum_label.text = GameVariable.Roler.getCoin(WW.coin_type.MoneyRune).ToString();
        }
        else if (GameVariable.Roler.getCoin(WW.coin_type.MoneyRune) < 0)
        {
            gemnum_label.text = "0";
        }
    }
    void OnDisable()
    {
        // Clearing the flag after saving stops the next close from saving again unless something
        // sets it anew.
        if (GameVariable.IsSaveRune)
        {
            RuneManager._instance.SaveRuneData();
            GameVariable.IsSaveRune = false;
        }
    }
    // Use this for initialization
    void Start()
    {
        Init();
    }
    /// <summary>
    /// Runs from Start, after Awake has found all four labels.
    /// </summary>
    public void Init()
    {
        button_label_1.text = GameTranslation.getTranslationStr( 800111);
        button_label_2.text = GameTranslation.getTranslationStr( 800112);
        button_label_3.text = GameTranslation.getTranslationStr( 800129);
        button_label.text = GameTranslation.getTranslationStr( 800126);
    }

    /// <summary>
    /// 1 selects the first tab and 2 the second; any other value leaves the toggles alone and only
    /// reapplies colors.
    /// </summary>
    private void ChaneToggle(int toggle)
    {
        if (toggle == 1)
        {
            toggle_1.Set(true, true);
            toggle_2.Set(false, true);
        }
        else if (toggle == 2)
        {
            toggle_1.Set(false, true);
            toggle_2.Set(true, true);
        }
        ChangeToggleColor();
    }
    /// <summary>
    /// The selected tab's label is white and the other milk yellow. If neither toggle is on, the
    /// colors stay as they were.
    /// </summary>
    private void ChangeToggleColor()
    {
        if (toggle_1.value == true)
        {

            button_label_1.color = GameColor.getColor(colorType.White);
            button_label_2.color = GameColor.getColor(colorType.MilkYellow);

        }
        if (toggle_2.value == true)
        {

            button_label_1.color = GameColor.getColor(colorType.MilkYellow);
            button_label_2.color = GameColor.getColor(colorType.White);

        }
    }

    /// <summary>
    /// After each call exactly one panel is active: the rune list for open, the bag for close.
    /// </summary>
    private void SetRunelistPreOrRuneBagPre(bool isShow, bool isShow_2)
    {
        NGUITools.SetActive(runelistPre, isShow);
        NGUITools.SetActive(runeBagPre, isShow_2);
    }
    public void openRunelistPreOrRuneBagPre()
    {
        SetRunelistPreOrRuneBagPre(true, false);
    }
    public void closeRunelistPreOrRuneBagPre()
    {
        SetRunelistPreOrRuneBagPre(false, true);
    }
    public void ButtonClice_1()
    {
        ChaneToggle(1);
        openRunelistPreOrRuneBagPre();
    }
    /// <summary>
    /// Second tab shows the rune bag and hides the list.
    /// </summary>
    public void ButtonClice_2()
    {
        ChaneToggle(2);
        closeRunelistPreOrRuneBagPre();
    }
    public void ButtonClice_3()
    {

    }

}
