/*
 * Confirmation dialog for unlocking a rune slot. SetValue stores the equip type and slot position
 * and shows a cost sentence around the gem count. Confirm asks RuneManager to open and unlock that
 * slot, refreshes RuneListUICon's body-wear view and hides the dialog; Cancel only hides it. Awake
 * sets the button texts and looks up three equip items under a scene object named Tip.
 */
using UnityEngine;

public class unLockBoxUICon : MonoBehaviour 
{

    public UILabel tips_One;
    public UILabel nameandlevel;
    public UILabel CancelButton_label;
    public UILabel ConfirmButton_label;

    private RuneEquipGameItemCon RuneEquipGameItem_1;
    private RuneEquipGameItemCon RuneEquipGameItem_2;
    private RuneEquipGameItemCon RuneEquipGameItem_3;

    /// <summary>
    /// Both default to 1 until SetValue replaces them.
    /// </summary>
    int Runetype = 1;
    int Position = 1;

    void Awake()
    {
        nameandlevel.text = GameTranslation.getTranslationStr( 650004);
        CancelButton_label.text = GameTranslation.getTranslationStr( 100113);
        ConfirmButton_label.text = GameTranslation.getTranslationStr( 100207);
        // GameObject.Find needs an active object named Tip in the scene when Awake runs.
        GameObject tip = GameObject.Find("Tip");
        RuneEquipGameItem_1 = tip.transform.Find("RuneEquipGameItem_1").GetComponent<RuneEquipGameItemCon>();
        RuneEquipGameItem_2 = tip.transform.Find("RuneEquipGameItem_2").GetComponent<RuneEquipGameItemCon>();
        RuneEquipGameItem_3 = tip.transform.Find("RuneEquipGameItem_3").GetComponent<RuneEquipGameItemCon>();
       
    }

    public void SetValue(int gemNum, int position, int runeTyep)
    {
        tips_One.fontSize = 26;
        // For gemNum 50 this gives string 800130, then 50 wrapped in NGUI color markup, then
        // string 800131.
        tips_One.text = GameTranslation.getTranslationStr( 800130)  + "[FFD700FF]" + gemNum.ToString() + "[-]" + GameTranslation.getTranslationStr( 800131);
        Runetype = runeTyep;
        Position = position;

    }

    public void CancelButton_Click()
    {
        this.gameObject.SetActive(false);
    }
    public void ConfirmButton_Click()
    {
        // Opens the slot for use, marks it unlocked, then refreshes the list so it shows the new
        // state before the dialog hides.
        RuneManager._instance.OpenRuneUse(Runetype, Position);
        RuneManager._instance.UnLockRunePosition(Runetype, Position);
        RuneListUICon._instance.RefreshBodyWear(Runetype);
        this.gameObject.SetActive(false);
    }
    void OnDisable()
    {
        // Disabling the component also deactivates its GameObject.
        this.gameObject.SetActive(false);
    }
}
