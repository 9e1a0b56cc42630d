/*
 * Builds a bulk-sale popup that groups the rune bag by level 1–5, shows a copy count per level and
 * the coin total for the chosen level, and passes that level's ids to RuneManager to sell in one
 * click. OnEnable resets the choice to level 1 and calls SetValue_2, which rebuilds five id lists
 * from RuneManager's bag (one entry per copy) and records a price per level. OnRuneClick receives
 * the level as a string and switches the highlighted row and the total. bulkSale_Click sells the
 * selected list, rebuilds the lists, hides the popup and refreshes the bag and tab screens.
 */
using UnityEngine;
using WW;
using System.Collections.Generic;
public class BulkSalePopupUICon : MonoBehaviour {
    public UILabel nameandlevel_label;//标题
    public UILabel littlename_label;//持有

    public UILabel sellGet_label;//预计获得
    public UILabel bulkSale_label;//批量出售

    public UILabel  diamond_num;//魔晶数目
    /// <summary>
    /// Index 0–4 stands for levels 1–5; OnRuneClick loops over five rows, so at least five are
    /// needed, and SetValue_2 fills only the first five.
    /// </summary>
    public yellowBulkSaleItemCon[] ItemList;

    private List<GameObject> gameobjectList;

    private List<runeRole> runeBaglist = new List<runeRole>();

    public Dictionary<int, List<int>> runeroleIdDict = new Dictionary<int, List<int>>();
    /// <summary>
    /// Each list holds one RuneInfoId per owned copy at that level, so Count is the number of
    /// copies: a bag entry with Num 3 adds its id three times.
    /// </summary>
    private List<int> runeidList_one = new List<int>();
    private List<int> runeidList_two = new List<int>();
    private List<int> runeidList_three = new List<int>();
    private List<int> runeidList_four = new List<int>();
    private List<int> runeidList_five = new List<int>();

    /// <summary>
    /// Price of the last bag entry seen at each level; each matching entry overwrites it, so one
    /// price stands for the whole level, and it keeps its earlier value when no rune of that level
    /// is in the bag now.
    /// </summary>
    private int level_1_price;
    private int level_2_price;
    private int level_3_price;
    private int level_4_price;
    private int level_5_price;

    /// <summary>
    /// Selected level as a string from "1" to "5"; bulkSale_Click treats any other value as level
    /// 5.
    /// </summary>
    private string soneName = "1";
    void Start () {
        Init ();
    }
    private void Init () {
        nameandlevel_label.text = GameTranslation.getTranslationStr (800119);
        littlename_label.text = GameTranslation.getTranslationStr (800124);
        sellGet_label.text = GameTranslation.getTranslationStr (800120);

        bulkSale_label.text = GameTranslation.getTranslationStr (800119);
    }

    void OnEnable () {
        // Reopening starts on level 1, which matches the level-1 total that SetValue_2 writes.
        soneName = "1";
        SetValue_2 ();

    }

    public void SetValue_2 () {
        // The lists are cleared first because SetValue_2 runs again after every sale and each run
        // only appends.
        runeidList_one.Clear();
        runeidList_two.Clear();
        runeidList_three.Clear();
        runeidList_four.Clear();
        runeidList_five.Clear();
        // This is RuneManager's bag list itself; null entries are skipped below.
        runeBaglist=RuneManager._instance.runeBaglist;
        for (int i = 0;i<runeBaglist.Count;i++)
        {
            if(runeBaglist[i]!=null)
            {
                if(runeBaglist[i].Rune.Level==1)
                {
                    // Num above 1 adds that many ids; otherwise one id is added, so an entry with
                    // Num 0 still counts as one copy.
                    if (runeBaglist[i].Num > 1)
                    {
                        for(int j=0;j< runeBaglist[i].Num;j++)
                        {
                            runeidList_one.Add(runeBaglist[i].RuneInfoId);   
                        }
                    }
                    else 
                    {
                        runeidList_one.Add(runeBaglist[i].RuneInfoId);
                    }
                    level_1_price = runeBaglist[i].Rune.Price;
                }
                if (runeBaglist[i].Rune.Level == 2)
                {
                    if (runeBaglist[i].Num > 1)
                    {
                        for (int j = 0; j <runeBaglist[i].Num; j++)
                        {
                            runeidList_two.Add(runeBaglist[i].RuneInfoId);
                        }
                    }
                    else
                    {
                        runeidList_two.Add(runeBaglist[i].RuneInfoId);
                    }
                    level_2_price = runeBaglist[i].Rune.Price;
                }
                if (runeBaglist[i].Rune.Level == 3)
                {
                    if (runeBaglist[i].Num > 1)
                    {
                        for (int j = 0; j < runeBaglist[i].Num; j++)
                        {
                            runeidList_three.Add(runeBaglist[i].RuneInfoId);
                        }
                    }
                    else
                    {
                        runeidList_three.Add(runeBaglist[i].RuneInfoId);
                    }
                    level_3_price = runeBaglist[i].Rune.Price;
                }
                if (runeBaglist[i].Rune.Level == 4)
                {
                    if (runeBaglist[i].Num > 1)
                    {
                        for (int j = 0; j < runeBaglist[i].Num; j++)
                        {
                            runeidList_four.Add(runeBaglist[i].RuneInfoId);
                        }
                    }
                    else
                    {
                        runeidList_four.Add(runeBaglist[i].RuneInfoId);
                    }
                    level_4_price = runeBaglist[i].Rune.Price;
                }
                if (runeBaglist[i].Rune.Level == 5)
                {
                    if (runeBaglist[i].Num > 1)
                    {
                        for (int j = 0; j < runeBaglist[i].Num; j++)
                        {
                            runeidList_five.Add(runeBaglist[i].RuneInfoId);
                        }
                    }
                    else
                    {
                        runeidList_five.Add(runeBaglist[i].RuneInfoId);
                    }

                    level_5_price = runeBaglist[i].Rune.Price;
                }

            }
        }
        // temp is the 1-based level passed to each row together with that level's copy count.
        int temp = 1;
        for (int i = 0; i < ItemList.Length; i++)
        {
            if (i == 0)
            {
                ItemList[i].SetValue(temp, runeidList_one.Count);
            }
            else if (i == 1)
            {
                ItemList[i].SetValue(temp, runeidList_two.Count);
            }
            else if (i == 2)
            {
                ItemList[i].SetValue(temp, runeidList_three.Count);
            }
            else if (i == 3)
            {
                ItemList[i].SetValue(temp, runeidList_four.Count);
            }
            else if (i == 4)
            {
                ItemList[i].SetValue(temp, runeidList_five.Count);
            }
            temp++;
        }
        // The total starts on level 1 as price times copies, e.g. 4 copies at price 25 show 100.
        diamond_num.text = (level_1_price * runeidList_one.Count).ToString();

    }

    /// <summary>
    /// Looks up id's list once per dictionary entry; when it is non-empty, List.Remove(0) drops the
    /// first element whose value is 0, and the key is removed and added back with the same list.
    /// </summary>
    public void RemoveRuneroleIdDict(int id) {
        List<int> tIdList = new List<int>();
        tIdList.Clear();
        for (int i = 0; i < runeroleIdDict.Count; i++) {
            if (runeroleIdDict.TryGetValue(id, out tIdList)&& tIdList.Count>0) {
                tIdList.Remove(0);
                runeroleIdDict.Remove(id);
                runeroleIdDict.Add(id, tIdList);
            }
        
        }
        
    }

    public void OnRuneClick(object[] objectArray) {
        // objectArray[0] must be a numeric string, since int.Parse throws otherwise; its value
        // minus one indexes ItemList, so "1" to "5" are the values the rows can take.
        soneName = (string)objectArray[0];
        int soneName_2 = int.Parse(soneName);
        if (soneName == "1") {
            diamond_num.text = (level_1_price * runeidList_one.Count).ToString ();
        } else if (soneName == "2") {
            diamond_num.text = (level_2_price * runeidList_two.Count).ToString();
        } else if (soneName == "3") {
            diamond_num.text = (level_3_price * runeidList_three.Count).ToString();
        } else if (soneName == "4") {
            diamond_num.text = (level_4_price * runeidList_four.Count).ToString();
        } else {
            diamond_num.text = (level_5_price * runeidList_five.Count).ToString();
        }
        // All five rows are unhighlighted before the chosen one is lit, so only one shows as
        // selected.
        for (int i = 0; i < 5; i++) {
            ItemList[i].ChangeColor(false);
        }
        ItemList[soneName_2 - 1].ChangeColor(true);
    }
    /// <summary>
    /// 黄色品质批量出售
    /// </summary>
    public void bulkSale_Click () {
        
        // tList ends up referring to one of the level lists, not a copy of it.
        List<int> tList=new List<int>();
        tList.Clear();
        if (soneName=="1") {
            tList = runeidList_one;
        }
        else if (soneName == "2") {
            tList = runeidList_two;
        }
        else if (soneName == "3") {
            tList = runeidList_three;
        }
        else if (soneName == "4") {
            tList = runeidList_four;
        }
        else {
            tList = runeidList_five;
        }

        // An empty level does nothing and leaves the popup open.
        if (tList.Count > 0) {
            RuneManager._instance.SellRuneMult(tList);
            // Each id lowers the bag by one copy, so a rune with 3 copies is reduced three times.
            // This loop has to finish before SetValue_2, which clears the very list tList refers
            // to.
            for (int i = 0; i < tList.Count; i++) {
                RuneManager._instance.ReduceRuneRolelist(tList[i], 1, 1);
            }
            SetValue_2();
            this.gameObject.SetActive(false);
            RuneBagUICon._instance.BacktoOrigin();
            RuneBagUICon._instance.RefreshBodyWear(1, true, false, 0);
            runeTabUICon._instance.RefreshRune();
        }
   }

    public void Close_Click () {
        this.gameObject.SetActive (false);
    }

    void OnDisable () {
        this.gameObject.SetActive (false);
    }

}
