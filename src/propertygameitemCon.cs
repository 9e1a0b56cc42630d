/*
 * Fills up to six property rows with the summed properties of one rune equip group, read from
 * RuneManager. _instance is set in Awake, so the most recently awoken instance is the one other
 * code reaches.
 */
using UnityEngine;
using WW;
using System.Collections.Generic;
public class propertygameitemCon : MonoBehaviour {

    private TypeValueFloat strRune;
    public propertyItemCon[] propertyItemConList;//属性信息

    public static propertygameitemCon _instance;

    void Awake() {
        _instance = this;

    }
    int runetype;
    public void lOG() {
        Log.error("lOG");
    }
    /// <summary>
    /// runetype 1–3 picks strRune1–3; any other value keeps the group used last time.
    /// </summary>
    public void SetValue(int runetype) {
        if (runetype == 1) {
            strRune = RuneManager._instance.strRune1;
        } else if (runetype ==2) {
            strRune = RuneManager._instance.strRune2;
        } else if (runetype ==3) {
            strRune = RuneManager._instance.strRune3;
        }
        Dictionary<int, float> rune_properns = new Dictionary<int, float>();
        rune_properns.Clear();
        rune_properns = RuneManager._instance.GetRuneProperty_SS(strRune);
        if (rune_properns != null && rune_properns.Count > 0) {
            int i = 0;
            // Rows follow the dictionary's enumeration order, one row per property key.
            foreach (KeyValuePair<int, float> item in rune_properns) {
                string label = RuneManager._instance.getRuneType(item.Key);
                propertyItemConList[i].SetValue(label, item.Value, item.Key, true, item.Key,false);
                i++;
            }
            // Rows after the last property are blanked up to six: with 4 properties, rows 4 and 5
            // are cleared. The placeholder texts are never shown because istrue is false.
            if (rune_properns.Count < 6) {
                int count = rune_properns.Count;
                for (int i2 = count; i2 < 6; i2++) {
                    propertyItemConList[count].SetValue("11", 11, 11f, false, 1, false);
                    count++;
                }
            }
        } else {
            for (int i = 0; i < propertyItemConList.Length; i++) {
                propertyItemConList[i].SetValue("11", 11, 11f, false, 1, false);
            }
        }
    }
}
