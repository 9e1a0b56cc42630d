/*
 * Fills one rune equipment page, drawing each slot in the page's rune table as an equipped rune,
 * an open empty slot or a locked slot, then totals the equipped levels and shows the level needed
 * for the next lock. When enabled, the page works out which of three tables it shows from its own
 * GameObject name, then redraws all slots. Slot clicks arrive from the child slot controllers
 * through SendMessage and open the remove, change or unlock popup. OnRuneClick depends on
 * UpdateEquip having built unlockBoxList first.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using WW;
public class RuneEquipGameItemCon : MonoBehaviour
{
    List<int> RuneLevelList = new List<int>();
    public static RuneEquipGameItemCon _instance;
    TypeValueFloat strRune;
    int runetype = 0;
    public RuneEquipItemUICon[] euneEquipItemList;
    unloadPopupUICon unloadpopup;
    ChangeunloadPopupUICon changeload;
    UILabel total_level;
    unLockBoxUICon unlockBox;
    UILabel tip_level;
    /// <summary>
    /// Holds the zero-based indexes of slots whose table value is -1, in slot order. Only the first
    /// entry can be unlocked next.
    /// </summary>
    List<int> unlockBoxList;
    void Awake()
    {
        _instance = this;
        total_level = GameObject.Find("total_level").GetComponent<UILabel>();
        tip_level = GameObject.Find("tip_level").GetComponent<UILabel>();
    }
    // Use this for initialization
    void Start()
    {
        unloadpopup = GameObject.Find("unloadPopupUI").transform.Find("unloadPopupUI").GetComponent<unloadPopupUICon>();
        changeload = GameObject.Find("ChangeunloadPopupUI").transform.Find("ChangeunloadPopupUI").GetComponent<ChangeunloadPopupUICon>();
        unlockBox = GameObject.Find("unLockRuneUI").transform.Find("unLockRuneUI").GetComponent<unLockBoxUICon>();
    }

    /// <summary>
    /// Order matters here, because GetStrRune must choose the table before UpdateEquip reads it.
    /// </summary>
    void OnEnable()
    {
        GetStrRune();
        UpdateEquip();
    }

    /// <summary>
    /// objectArray is [rune or null, 1-based slot number, open flag, null], as built by the slot's
    /// Button_Click. If a rune is present, the remove popup opens. An open empty slot opens the
    /// change popup. A locked slot opens the unlock popup only when it is the first locked one;
    /// otherwise a tip is shown. For example, with unlockBoxList [2, 3], a click on slot 3 gives 3
    /// == 2 + 1, so the unlock popup gets the price at index 2, while a click on slot 4 shows the
    /// tip.
    /// </summary>
    public void OnRuneClick(object[] objectArray)
    {
        runeRole currentRune = objectArray[0] as runeRole;
        int Runeposition = (int)objectArray[1];
        bool isOpen = (bool)objectArray[2];

        if (currentRune != null)
        {
            unloadpopup.gameObject.SetActive(true);
            unloadpopup.SetValue(currentRune, Runeposition);
        }
        else
        {
            if (isOpen == false)
            {
                // If no slot is locked and the clicked slot is closed, nothing happens.
                if (unlockBoxList.Count > 0)
                {
                    if (Runeposition == (unlockBoxList[0] + 1))
                    {
                        int value = GetOpenGem(runetype, Runeposition - 1);
                        unlockBox.gameObject.SetActive(true);
                        unlockBox.SetValue(value, Runeposition - 1, runetype);
                    }
                    else
                    {
                        UtilTips.showTips(GameTranslation.getTranslationStr(800144), true);
                    }
                }
               
            }
            else
            {
                changeload.gameObject.SetActive(true);
                changeload.SetValue(Runeposition, runetype);
            }
        }
    }
    /// <summary>
    /// GetComponentsInChildren skips inactive children by default, and the slot at index i is
    /// paired with table entry i, so the order of the children must follow the table. A name other
    /// than the three listed leaves the previous table and type in place.
    /// </summary>
    void GetStrRune()
    {
        euneEquipItemList = gameObject.GetComponentsInChildren<RuneEquipItemUICon>();
        string name = this.gameObject.name;
        if (name== "RuneEquipGameItem_1")
        {
            this.strRune = RuneManager._instance.strRune1;          
            this.RuneLevelList = RuneManager._instance.GetRuneEquipDict(1).RuneLevel;
            runetype = 1;
            return;
        }
        if (name == "RuneEquipGameItem_2")
        {
            strRune = RuneManager._instance.strRune2;          
            this.RuneLevelList = RuneManager._instance.GetRuneEquipDict(2).RuneLevel;
            runetype = 2;
            return;

        }
        if (name == "RuneEquipGameItem_3")
        {
            strRune = RuneManager._instance.strRune3;
            this.RuneLevelList = RuneManager._instance.GetRuneEquipDict(3).RuneLevel;
            runetype = 3;
            return;
        }
    }

    /// <summary>
    /// In the table, 0 means open and empty, -1 means locked, and any other value is a rune id
    /// looked up with GetRuneBody. isWear and Position are passed only to filled slots, where they
    /// can start the wear glow. For example, the values [12, 0, -1] give one filled slot, one empty
    /// slot and one locked slot, unlockBoxList [2], and a total equal to the level of rune 12.
    /// </summary>
    public void UpdateEquip(bool isWear=false,int Position=0)
    {
        unlockBoxList = new List<int>();
        unlockBoxList.Clear();
        int total = 0;
        for (int i = 0; i < strRune.getCount(); i++)
        {
            if ((int)strRune.getValues(i) == 0)
            {
                euneEquipItemList[i].SetValue_2(null, RuneLevelList[i], true);
            }
            else if ((int)strRune.getValues(i) == -1)
            {
                euneEquipItemList[i].SetValue_2(null, RuneLevelList[i], false);
                unlockBoxList.Add(i);
            }
            else if (RuneManager._instance.GetRuneBody((int)strRune.getValues(i)) != null)
            {
                runeRole run = RuneManager._instance.GetRuneBody((int)strRune.getValues(i));
                total += run.Rune.Level;
                euneEquipItemList[i].SetValue_2(run, RuneLevelList[i],true,isWear, Position);
            }
            else
            {
                // If an id has no matching rune, that slot's display is left unchanged and nothing
                // is added to the total.
                Log.log("在穿戴列表没找到符文数据");
            }
        }
        total_level.text = GameTranslation.getTranslationStr(800116) + ":" + total.ToString();
        // Shows the level listed for the first locked slot, in red.
        if (unlockBoxList.Count > 0)
        {
            tip_level.text = GameTranslation.getTranslationStr(800145)+ RuneLevelList[unlockBoxList[0]]+ GameTranslation.getTranslationStr(100334);
            tip_level.color = GameColor.getColor(colorType.Red);
        }
        else
        {
            tip_level.text = "";
        }

    }
    /// <summary>
    /// runePosition is zero-based. If the rune type is missing from runeEquipDict, the price is 0.
    /// </summary>
    int GetOpenGem(int runetype,int runePosition)
    {
        RunEquip rune = null;
        int price = 0;
        if (RuneManager._instance.runeEquipDict.TryGetValue(runetype, out rune))
        {
            price = rune.Price[runePosition];
        }
        return price;
    }
   
}
