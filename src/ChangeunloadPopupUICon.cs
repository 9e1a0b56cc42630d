/*
 * Shows a picker of bag runes that fit one equip type and slot, and equips the picked rune onto
 * that slot. Awake pre-creates one hidden row per catalog entry under ChangeunloadItem. SetValue
 * sorts the bag, fills a row for each matching rune, growing the pool when needed, and hides the
 * rest. A row click reaches OnRuneClick, which swaps the slot's rune through RuneManager,
 * refreshes the rune list screen and closes the popup; it reads the stored runetype, so SetValue
 * must run before any click.
 */
using UnityEngine;
using WW;
using System.Collections.Generic;

public class ChangeunloadPopupUICon : MonoBehaviour {
    public UILabel titleLable;
    public GameObject ChangeunloadItem;
    public UILabel Getlable;
    /// <summary>
    /// Row pool reused across SetValue calls; Clear empties it together with the child objects.
    /// </summary>
    public List<GameObject> runeBagGameList = new List<GameObject>();
    private int position;
    private int runetype;
    private List<runeRole> runeBagList;
    private List<runeRole> runeBagList_2;
    void Awake () {
        titleLable.text= GameTranslation.getTranslationStr(800107);
        Getlable.text = GameTranslation.getTranslationStr(800110);
        int temp = 1;
        for (int i = 0; i < RuneManager._instance.runeDict.Count; i++) {
            GameObject go = GameAuxiliary.getPrefab("coc/runeCard/ChangeBagItemUI",ChangeunloadItem);
            go.name = "ChangeBagItemUI" + temp;
            if (temp == 1) {
                // Only the first row gets its own UIPanel, at depth 20.
                UIPanel panel= go.AddComponent<UIPanel>();
                panel.depth = 20;
            }
             go.transform.localPosition =  Vector3.zero;
            go.SetActive(false);
            runeBagGameList.Add(go);
            temp++;
        }

    }
    void OnDisable () {
        this.gameObject.SetActive(false);
    }
    public void collating () {
        UIGrid grid = ChangeunloadItem.GetComponent<UIGrid>();
        if (grid != null) {
            grid.repositionNow = true;
        }
    }

    public void SetValue (int positions,int runetypes) {
        runeBagList = new List<runeRole>();
        runeBagList_2 = new List<runeRole>(); 
        runeBagList_2.Clear();
        runeBagList.Clear();
        this.position = positions;
        this.runetype = runetypes;
        // This is RuneManager's own list, so the sort below reorders the shared bag, not a copy;
        // the lists created above are replaced here.
        runeBagList = RuneManager._instance.runeBaglist;
        // Bubble sort into descending Runeid order: ids 3, 7, 5 end up as 7, 5, 3.
        for (int i = 0; i < runeBagList.Count; i++) {
            for (int j = 0; j < runeBagList.Count - 1; j++) {
                if (runeBagList[j].Runeid < runeBagList[j+1].Runeid) {
                    runeRole rune = runeBagList[j];
                    runeBagList[j] = runeBagList[j+1];
                    runeBagList[j + 1] = rune;
                }
            }
        }

        if (runeBagList.Count > 0) {
            int i = 0;
            foreach (runeRole item in runeBagList) {
                if (item != null) {
                    if ((int)item.Rune.RuneEquips==runetypes) {
                        // More matches than pooled rows creates a new row; unlike the rows from
                        // Awake, it is not hidden first.
                        if (i >= runeBagGameList.Count) {
                            GameObject go = GameAuxiliary.getPrefab("coc/runeCard/ChangeBagItemUI",ChangeunloadItem);
                            go.name = "ChangeBagItemUI" + (i + 1);
                            go.transform.localPosition = Vector3.zero;
                            runeBagGameList.Add(go);
                        }
                        runeBagGameList[i].gameObject.SetActive(true);
                        if (runeBagGameList[i].gameObject != null) {
                            runeBagGameList[i].GetComponent<changeBagItemUICon>().SetValue(item,position);
                        }
                        i++;
                    }
                }
            }
            // Hides the leftover rows.
            for (int j = i; j< runeBagGameList.Count; j++) {
                runeBagGameList[j].gameObject.SetActive(false);
            }
        } else {
            // With an empty bag the method returns before the grid reposition, leaving the rows
            // from the last call as they were.
            Log.error("符文背包为空");
            return;
        }

        UIGrid grid = ChangeunloadItem.GetComponent<UIGrid>();
        if (grid != null) {
            grid.repositionNow= true;
        }
    }

    public void OnRuneClick (object[] objectArray) {
        runeRole it = (runeRole)objectArray[0];
        // This is the position the row sent, already one lower than the one it was given.
        int position= (int)objectArray[1];
        // The slot's rune goes back to the bag, the chosen one onto the slot; closing the screen saves it.
        TypeValueFloat slots = RuneManager._instance.GetTypeValueFloat(runetype);
        // A stored value of 0 or less means the slot is empty, so nothing is taken off.
        if (slots.getValues(position) > 0) RuneManager._instance.DownRune((int)slots.getValues(position));
        RuneManager._instance.WearRune(it.RuneInfoId);
        slots.SetValue(position, it.RuneInfoId);
        RuneManager._instance.RefreshProperty(runetype);
        RuneListUICon._instance.RefreshBodyWear (runetype,true,position);
        this.gameObject.SetActive(false);
        
    }
    public void GetButtonClick () {
        this.gameObject.SetActive(false);
    }

    public void CloseButtonClick () {
        this.gameObject.SetActive(false);
    }

    public void Clear () {
        int childCount = ChangeunloadItem.transform.childCount;
        if (childCount > 0) {
            // Destroy is deferred to the end of the frame, so childCount and GetChild(i) stay
            // valid through the loop.
            for (int i = 0; i < childCount; i++) {
                Destroy(ChangeunloadItem.transform.GetChild(i).gameObject);
            }
            // The pool list is emptied only when there were children to destroy.
            runeBagGameList.Clear();
        }

    }

}
