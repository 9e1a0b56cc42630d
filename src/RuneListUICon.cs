/*
 * Runs the rune equipment panel, which has three tabs, one per rune type, each showing a
 * RuneEquipGameItem page under the Tip child. Selecting a tab sets its toggle and activates its
 * page, which redraws itself in its own OnEnable. It also records the page's table and type and
 * passes the type to propertygameitemCon. runetype is the state shared by the tab methods and
 * Button_Click_4, which redraws the current page with the wear glow. When the panel is enabled,
 * the first tab is selected after a 0.1 second delay.
 */
using UnityEngine;
using WW;

public class RuneListUICon : MonoBehaviour {


    public UILabel button_1;
    public UILabel button_2;
    public UILabel button_3;
    public UILabel button_4;
    public UILabel button_5;
    GameObject RuneEquipGameItem_1;
    GameObject RuneEquipGameItem_2;
    GameObject RuneEquipGameItem_3;
    RuneEquipGameItemCon runeEquipCon_1;
    RuneEquipGameItemCon runeEquipCon_2;
    RuneEquipGameItemCon runeEquipCon_3;
    /// <summary>
    /// Only read when OnEnable logs it.
    /// </summary>
    int currentButton = 1;
    /// <summary>
    /// Holds 1, 2 or 3. OpenruneBagGameItemUI_N sets it and Button_Click_4 reads it.
    /// </summary>
    public int runetype=1;
    GameObject objItem;
    TypeValueFloat typeValue;

    UIToggle toggle_1;
    UIToggle toggle_2;
    UIToggle toggle_3;
    public static RuneListUICon _instance;
    /// <summary>
    /// The public button labels must already be assigned before Awake, because GetAllGameobject
    /// takes the toggles from the labels' parents.
    /// </summary>
    void Awake()
    {
        _instance = this;
        GetAllGameobject();
    }

    void OnEnable()
    {
        Log.log(currentButton);
        // DTime.ExecuteAfterSeconds defers the call, so the first tab is selected 0.1 seconds
        // after enabling rather than in the same frame.
        DTime.ExecuteAfterSeconds(0.1f, () => { 
            ChaneToggle(1);
        });
    }

    /// <summary>
    /// Redraws the page for runetype 1, 2 or 3 through UpdateEquip. When iswear is true,
    /// RunePosition is the zero-based slot that should glow. Any other type only logs an error.
    /// </summary>
    public void RefreshBodyWear(int runetype,bool iswear=false, int RunePosition=0)
    {
        if (runetype== 1)
        {
            runeEquipCon_1.UpdateEquip(iswear,RunePosition);
            return;
        }
        if (runetype == 2)
        {
            runeEquipCon_2.UpdateEquip(iswear, RunePosition);
            return;
        }
        if (runetype == 3)
        {
            runeEquipCon_3.UpdateEquip(iswear, RunePosition);
            return;
        }
        Log.error("需要刷新的装备传参有问题");
    }
    /// <summary>
    ///  打开页面时响应
    /// </summary>
    void OnEnableData(GameObject obj)
    {
        // Matches the page by name to its rune table in RuneManager. An unknown name logs an error
        // and keeps the previous values.
        if (obj.gameObject.name == "RuneEquipGameItem_1")
        {
            this.typeValue = RuneManager._instance.strRune1;
            this.objItem = this.RuneEquipGameItem_1;
            return;
        }
        if (obj.gameObject.name == "RuneEquipGameItem_2")
        {
            this.typeValue = RuneManager._instance.strRune2;
            this.objItem = this.RuneEquipGameItem_2;
            return;
        }
        if (obj.gameObject.name == "RuneEquipGameItem_3")
        {
            this.typeValue = RuneManager._instance.strRune3;
            this.objItem = this.RuneEquipGameItem_3;
            return;

        }
        Log.error("挂载点错误");


    }
    /// <summary>
    /// 获取所有组件
    /// </summary>
    void GetAllGameobject()
    {
        // Each page is found under the Tip child by a fixed name, and the same names are matched
        // in OnEnableData and in each page's own GetStrRune.
        RuneEquipGameItem_1 = transform.Find("Tip").transform.Find("RuneEquipGameItem_1").gameObject;
        RuneEquipGameItem_2 = transform.Find("Tip").transform.Find("RuneEquipGameItem_2").gameObject;
        RuneEquipGameItem_3 = transform.Find("Tip").transform.Find("RuneEquipGameItem_3").gameObject;

        runeEquipCon_1 = RuneEquipGameItem_1.GetComponent<RuneEquipGameItemCon>();
        runeEquipCon_2 = RuneEquipGameItem_2.GetComponent<RuneEquipGameItemCon>();
        runeEquipCon_3 = RuneEquipGameItem_3.GetComponent<RuneEquipGameItemCon>();
        toggle_1 = button_1.transform.parent.gameObject.GetComponent<UIToggle>();
        toggle_2 = button_2.transform.parent.gameObject.GetComponent<UIToggle>();
        toggle_3 = button_3.transform.parent.gameObject.GetComponent<UIToggle>();


    }

    public void Init()
    {

        button_1.text = GameTranslation.getTranslationStr(800113);
        button_2.text = GameTranslation.getTranslationStr(800114);
        button_3.text = GameTranslation.getTranslationStr(800115);
        button_4.text = GameTranslation.getTranslationStr(800117);
        button_5.text = GameTranslation.getTranslationStr(800118);



    }

    /// <summary>
    /// Unlike the bag panel, selecting a toggle here also opens the matching page. A value outside
    /// 1 to 3 changes nothing except that the labels are still recolored.
    /// </summary>
    void ChaneToggle(int toggle)
    {

        if (toggle == 1)
        {
            toggle_1.Set(true, true);
            toggle_2.Set(false, true);
            toggle_3.Set(false, true);
            OpenruneBagGameItemUI_1();
        }
        else  if (toggle == 2)
        {
            toggle_1.Set(false, true);  
            toggle_2.Set(true, true);
            toggle_3.Set(false, true);
            OpenruneBagGameItemUI_2();
        }
        else if (toggle == 3)
        {
            toggle_1.Set(false, true);
            toggle_2.Set(false, true);
            toggle_3.Set(true, true);
            OpenruneBagGameItemUI_3();
        }
        ChangeToggleColor();
    }
    /// <summary>
    /// The selected tab's label is white and the other two are aqua. The last check that is true
    /// decides, and labels 4 and 5 are never changed.
    /// </summary>
    void ChangeToggleColor()
    {
        if (toggle_1.value == true)
        {

            button_1.color = GameColor.getColor(colorType.White);
            button_2.color = GameColor.getColor(colorType.Aqua);
            button_3.color = GameColor.getColor(colorType.Aqua);
        }
        if (toggle_2.value == true)
        {
            button_1.color = GameColor.getColor(colorType.Aqua);
            button_2.color = GameColor.getColor(colorType.White);
            button_3.color = GameColor.getColor(colorType.Aqua);
        }
        if (toggle_3.value)
        {
            button_1.color = GameColor.getColor(colorType.Aqua);
            button_2.color = GameColor.getColor(colorType.Aqua);
            button_3.color = GameColor.getColor(colorType.White);
        }
    }

    public void Button_Click_1()
    {
        ChaneToggle(1);
    }

    public void Button_Click_2()
    {
        ChaneToggle(2);
    }

    public void Button_Click_3()
    {
        ChaneToggle(3);
    }
    /// <summary>
    /// Position 0 makes the slot numbered 1 on the current page play its glow. A runetype outside 1
    /// to 3 does nothing.
    /// </summary>
    public void Button_Click_4()
    {
        if (runetype == 1)
        {
            runeEquipCon_1.UpdateEquip(true, 0);
            return;
        }
        if (runetype == 2)
        {
            runeEquipCon_2.UpdateEquip(true, 0);
            return;
        }
        if (runetype == 3)
        {
            runeEquipCon_3.UpdateEquip(true, 0);
            return;
        }
    }
    void SetruneBagGameItemUI(bool isShow, bool isShow_2, bool isShow_3)
    {
        NGUITools.SetActive(RuneEquipGameItem_1, isShow);
        NGUITools.SetActive(RuneEquipGameItem_2, isShow_2);
        NGUITools.SetActive(RuneEquipGameItem_3, isShow_3);
    }
    /// <summary>
    /// The page is activated first, so its own OnEnable has already redrawn it. runetype is then
    /// updated before SendEvent, so the property panel receives the new type.
    /// </summary>
    public void OpenruneBagGameItemUI_1()
    {     
        SetruneBagGameItemUI(true, false, false);
        OnEnableData(this.RuneEquipGameItem_1);
        this.runetype = 1;
        SendEvent(runetype);
    }
    public void OpenruneBagGameItemUI_2()
    {        
        SetruneBagGameItemUI(false, true, false);
        OnEnableData(this.RuneEquipGameItem_2);
        this.runetype = 2;
        SendEvent(runetype);
    }
    public void OpenruneBagGameItemUI_3()
    {
        SetruneBagGameItemUI(false, false, true);
        OnEnableData(this.RuneEquipGameItem_3);
        this.runetype = 3;
        SendEvent(runetype);
    }
    /// <summary>
    /// propertygameitemCon._instance must already exist whenever a tab is opened.
    /// </summary>
    void SendEvent(int runetypes)
    {
        propertygameitemCon._instance.SetValue(runetypes);
    }
}
