/*
 * Shows every catalog rune of one equip group as a grid row and overlays the player's owned copies
 * and a total level. Awake pre-creates one hidden row per catalog entry. OnEnable first fills rows
 * from the group's id list, chosen by this object's name, as unowned catalog entries; UpdateDate
 * then matches each row's name against bag rune ids and refills the matches with owned data. Row
 * clicks reach OnRuneClick, which opens the sale popup for either the catalog rune or the owned
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;
public class runeBagGameItemUICon : MonoBehaviour {

    public List<GameObject> runeBagGameList = new List<GameObject>();
    private List<runeRole> runeBagList = new List<runeRole>();
    SalePopupUICon SaleCon;
    UILabel total_level;
    WW.RuneEquips runeequips;
    public void OnRuneClick(object[] objectArray) {
        // objectArray holds the Rune, the owned entry and an owned flag, in that order; only the
        // one the flag selects is used.
        Rune rune = (Rune)objectArray[0];
        runeRole it = (runeRole)objectArray[1];
        bool isHave = (bool)objectArray[2];
        SaleCon.gameObject.SetActive(true);
        if (isHave == false) {
            SaleCon.SetValue_rune(rune, isHave);
        } else {
            SaleCon.SetValue(it, isHave);
        }
        
    }

    void Awake() {
        runeBagGameList.Clear();
        // Needs an object named SalePopupUI with a child of the same name, and one named
        // total_level, in the scene when this awakes.
        SaleCon = GameObject.Find("SalePopupUI").transform.Find("SalePopupUI").GetComponent<SalePopupUICon>();
        total_level = GameObject.Find("total_level").GetComponent<UILabel>();
        int temp = 1;
        for (int i = 0; i< RuneManager._instance.runeDict.Count; i++) {
            GameObject go = GameAuxiliary.getPrefab("coc/runeCard/runeBagItemUI", gameObject);
            go.name = temp.ToString();
             go.transform.localPosition =  Vector3.zero;
            go.SetActive(false);
            runeBagGameList.Add(go);
            temp++;
        }
    }

    void OnEnable () {
        OnEnables();
        UpdateDate(false,false, 0, true);
    }

    void OnEnables() {
        Log.log(runeequips);
        List<int> list = new List<int>();
        list.Clear();
        // The object's name selects the group; an unmatched name leaves the list empty, so no rows
        // are filled.
        if (this.gameObject.name == "runeBagGameItemUI_1") {
            runeequips = WW.RuneEquips.Attackps;
            list = RuneManager._instance.AllAttackpsIdList;
        }
        else if (this.gameObject.name == "runeBagGameItemUI_2") {
            runeequips = WW.RuneEquips.Defenseps;
            list = RuneManager._instance.AllDefensepsIdList;
        }
        else if(this.gameObject.name=="runeBagGameItemUI_3") {
            runeequips = WW.RuneEquips.Especialps;
            list = RuneManager._instance.AllEspecialpsIdList;
        }
        int j = 0;
        for (int i = 0; i < list.Count; i++) {
            if (runeBagGameList[j].gameObject != null) {
                // Renaming rows to the rune id is what lets UpdateDate pair them with bag entries
                // later.
                runeBagGameList[j].name = list[i].ToString();
                Rune runecardlist = null;
                if (RuneManager._instance.runeDict.TryGetValue(list[i], out runecardlist)) {
                    runeBagGameList[i].gameObject.SetActive(true);
                    runeBagGameList[j].GetComponent<runeBagItemUICon>().SetValue(runecardlist, null, false, 0);
                }
            }
            j++;
        }
    }
    public void UpdateDate(bool isStrength=false,bool isHave=false, int Runeposition=0, bool isGrid=false) {
        if (isStrength) {
            OnEnables();
        }
        runeBagList = RuneManager._instance.runeBaglist;
        int nums = 0;
        if (runeBagList.Count > 0 && runeBagGameList.Count > 0) {
            for (int i = 0; i < runeBagGameList.Count; i++) {
                // Each row is compared against the whole bag, and every matched entry adds to the
                // total.
                foreach (runeRole it in runeBagList) {
                    if (it != null) {
                        if (runeBagGameList[i].name == it.Rune.Id.ToString()) {
                            if (runeBagGameList[i].gameObject != null) {
                                runeBagGameList[i].gameObject.SetActive(true);
                                runeBagGameList[i].GetComponent<runeBagItemUICon>().SetValue(null, it, isHave, Runeposition);
                                // Each owned entry adds Num times Level, e.g. 3 copies at level 2
                                // add 6; a Num of 1 or less adds Level once.
                                if (it.Num > 1) {
                                    nums = nums + (it.Num * it.Rune.Level);
                                }
                                else {
                                    nums = nums + it.Rune.Level;
                                }
                            }
                        }
                    }
                }

            }
        }
        //总等级
        total_level.text = GameTranslation.getTranslationStr(800116)+":" + nums;
        UIGrid grid = base.gameObject.GetComponent<UIGrid>();
        UIPanel panel = base.gameObject.GetComponent<UIPanel>();
        if (grid != null && panel!=null) {
            // Repositioning and resetting the scroll happen only with isGrid, as OnEnable passes.
            if (isGrid) {
                grid.repositionNow = true;
                panel.clipOffset = new Vector2(140,-160);
                this.transform.localPosition = new Vector3(-140, 120, 0);
            }
      
        }
     
    }
    void OnDisable() {

    }

    public void Clear() {
        int childCount = transform.childCount;
        if (childCount > 0) {
            // Destroy is deferred to the end of the frame, so the loop can keep indexing children
            // by position.
            for (int i = 0; i < childCount; i++) {
                Destroy(transform.GetChild(i).gameObject);
            }
        }
    }
}
