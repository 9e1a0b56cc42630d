/*
 * Keeps the player's rune collection in step with static config tables and the game server. Awake
 * loads rune and rune-slot config into runeDict and runeEquipDict, so later lookups by runeInfoId
 * work. Start asks the server for owned runes; that reply fills runeRolelist and RunIdList, then
 * requests the equipped loadout. The loadout reply fills strRune1..3, builds runeBodylist through
 * CreateRuneBody, and derives runeBaglist through CreateRuneBag. Other methods move single runes
 * between bag and body, sum rune stats by attribute type, sort lists, and send save, sell, buy and
 * unlock requests whose replies come back through the callbacks at the end.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using QUAVIRA;
using LitJson;
using UnityEngine.UI;
using System.Text;
using System.Linq;

public class RuneManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; other code reaches this manager through it, so only one instance should be
    /// live.
    /// </summary>
    public static RuneManager _instance;
    /// <summary>
    /// Equipped rune ids for rune type 1, as parsed from the server's '|' string; a value of 0 or
    /// less marks an empty position and is dropped by TypeConverList_yes.
    /// </summary>
    public TypeValueFloat strRune1;      //保存符文类型1
    public TypeValueFloat strRune2;      //保存符文类型2
    public TypeValueFloat strRune3;      //保存符文类型3
    //符文数据字典
    public Dictionary<int, Rune> runeDict = new Dictionary<int, Rune>();
   //玩家拥有符文数据
    public List<runeRole> runeRolelist = new List<runeRole>();
    //玩家背包中的数据
    public List<runeRole> runeBaglist = new List<runeRole>();
   //玩家身上装备的数据
    public List<runeRole> runeBodylist = new List<runeRole>();
    //铭纹装备数据
    public Dictionary<int, RunEquip> runeEquipDict = new Dictionary<int, RunEquip>();
    //属性转换字典
    public Dictionary<int, string> properyDict = new Dictionary<int, string>();
    /// <summary>
    /// Maps runeInfoId to the server-side rune id. Filled by getRoleRuneList and AddRuneidlist and
    /// read when building runeRole entries.
    /// </summary>
    public Dictionary<int, int> RunIdList = new Dictionary<int, int>();
    //装备语句转换
    private List<int> runeUseIdlist = new List<int>();
    //所有攻击坑数据列表
    public List<int> AllAttackpsIdList = new List<int>();
    //所有防御坑列表
    public List<int> AllDefensepsIdList = new List<int>();
    //所有特殊列表
    public List<int> AllEspecialpsIdList = new List<int>();

    /// <summary>
    /// Holds the list most recently returned by SortRuneBaglist.
    /// </summary>
    private List<int> runeBagIdlist_ = new List<int>();
    List<runeRole> Sortlist;
    /// <summary>
    /// Sums Num over owned entries whose rune level is at least runelevel. Example: levels 1, 3, 5
    /// with Num 2, 1, 4 and runelevel 3 give 1 + 4 = 5.
    /// </summary>
    public int GetLevelRune(int runelevel)
    {
        int count = 0;
        foreach (var item in runeRolelist)
        {
            if (item.Rune.Level >= runelevel)
            {
                count += item.Num;
            }
        }
        return count;
    }
    /// <summary>
    /// Counts are merged per runeInfoId. An id seen for the first time is added through
    /// GetLocalRuneDict (null when the id is not in runeDict), with Num set to num.
    /// </summary>
    public void AddRuneRolelist(int runeInfoId, int runetype, int num,
    int runeid = 1, bool isrefresh = false, bool isHave = false, int Runeposition = 0)
    {
        // Records the server id before the lookup below, so GetLocalRuneDict can copy it into a
        // new entry; an id already stored for this runeInfoId is kept.
        AddRuneidlist(runeid, runeInfoId);
        bool IsHad = false;
        for (int i = 0; i < runeRolelist.Count; i++)
        {
            if (runeRolelist[i].RuneInfoId == runeInfoId)
            {
                runeRolelist[i].Num = runeRolelist[i].Num + num;
                IsHad = true;
            }

        }
        if (IsHad == false)
        {
            runeRole added = GetLocalRuneDict(runeInfoId);
            if (added != null)
                added.Num = num;
            runeRolelist.Add(added);
        }

        // Callers pass isrefresh = true to change the data without touching the bag and rune tab
        // UI.
        if (!isrefresh)
        {
            RuneBagUICon._instance.RefreshBodyWear(runetype, false, isHave, Runeposition);
            runeTabUICon._instance.RefreshRune();
        }
    }
    /// <summary>
    /// Lowers the owned count by num, and drops the entry when num is at least its count. Example:
    /// Num 3 and num 2 leave Num 1; num 3 removes the entry.
    /// </summary>
    public void ReduceRuneRolelist(int runeInfoId, int runetype, int num)
    {
        for (int i = 0; i < runeRolelist.Count; i++)
        {
            if (runeRolelist[i].RuneInfoId == runeInfoId)
            {
                if (runeRolelist[i].Num > num)
                {
                    runeRolelist[i].Num = runeRolelist[i].Num - num;
                }
                else
                {
                    runeRolelist.Remove(runeRolelist[i]);
                }
            }

        }
    }
    /// <summary>
    /// Only the first runeid seen for a runeInfoId is stored; later ones are ignored.
    /// </summary>
    void AddRuneidlist(int runeid, int runeInfoId)
    {
        if (RunIdList.ContainsKey(runeInfoId)==false)
        {
            RunIdList.Add(runeInfoId, runeid);
        }
    }
    /// <summary>
    /// Returns -1 and logs when the runeInfoId has no stored server id.
    /// </summary>
    private int GetRuneId(int runeInfoId)
    {
        int runeid = 0;
        if(RunIdList.TryGetValue(runeInfoId,out runeid))
        {
            return runeid;
        }
        Log.error("数据中没有该runeid，请及时存入");
        return -1;
    }
    /// <summary>
    /// Maps each runeInfoId in func to its server id. Ids with no stored server id are logged and
    /// skipped. A value of 0 or less anywhere makes the whole call return null, even after earlier
    /// ids were mapped.
    /// </summary>
    private List<int> GetRundIdList(List<int> func)
    {
        List<int> runeidList = new List<int>();
        runeidList.Clear();
        Debug.LogError("func.Count:" + func.Count);
        if (func.Count > 0)
        {
            for (int i = 0; i < func.Count; i++)
            {
                int runeid = 0;
                if (func[i] <= 0)
                    return null;
                if (RunIdList.TryGetValue(func[i], out runeid))
                {
                    runeidList.Add(runeid);
                }
                else
                {
                    Log.error("数据中没有该runeid，请及时存入:" + func[i]);
                }
            }
        }
        return runeidList;


    }
    /// <summary>
    /// Builds a fresh runeRole with Num 1 from the config entry, taking Runeid from RunIdList when
    /// it is known. Returns null when runeDict has no such id.
    /// </summary>
    private runeRole GetLocalRuneDict(int runeInfoId)
    {
        runeRole runerole = null;
        Rune rune = null;
        if (runeDict.TryGetValue(runeInfoId, out rune))
        {
            runerole = new runeRole();
            runerole.Rune = rune;
            runerole.Num = 1;
            runerole.RuneInfoId = rune.Id;
            int runeid;
            if (RunIdList.TryGetValue(rune.Id, out runeid))
            {
                runerole.Runeid = runeid;
            }
            return runerole;
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// Moves one unit from bag to body. The bag entry is removed when it holds only one unit;
    /// otherwise its count drops by one.
    /// </summary>
    public void WearRune(int runeInfoId)
    {
        for (int i = 0; i < runeBaglist.Count; i++)
        {
            if (runeBaglist[i].RuneInfoId == runeInfoId)
            {
                if (runeBaglist[i].Num == 1)
                    runeBaglist.Remove(runeBaglist[i]);
                else
                    runeBaglist[i].Num = runeBaglist[i].Num - 1;
                break;
            }
        }
        bool ishave = false;
        for (int i = 0; i < runeBodylist.Count; i++)
        {
            if (runeBodylist[i].RuneInfoId == runeInfoId)
            {
                runeBodylist[i].Num = runeBodylist[i].Num + 1;
                ishave = true;
            }
        }
        // With no body entry yet, a new one from GetLocalRuneDict starts at Num 1. This happens
        // even if the rune was not found in the bag above.
        if (!ishave)
            runeBodylist.Add(GetLocalRuneDict(runeInfoId));
    }
    /// <summary>
    /// Mirror of WearRune: moves one unit from body back to bag.
    /// </summary>
    public void DownRune(int runeInfoId)
    {
        for (int i = 0; i < runeBodylist.Count; i++)
        {
            if (runeBodylist[i].RuneInfoId == runeInfoId)
            {
                if (runeBodylist[i].Num == 1)
                    runeBodylist.Remove(runeBodylist[i]);
                else
                    runeBodylist[i].Num = runeBodylist[i].Num - 1;
                break;
            }
        }
        bool ishave = false;
        for (int i = 0; i < runeBaglist.Count; i++)
        {
            if (runeBaglist[i].RuneInfoId == runeInfoId)
            {
                runeBaglist[i].Num = runeBaglist[i].Num + 1;
                ishave = true;
            }
        }
        if (!ishave)
            runeBaglist.Add(GetLocalRuneDict(runeInfoId));
    }

    /// <summary>
    /// Config tables load here, before Start's server request, because getRoleRuneList resolves
    /// server entries against runeDict.
    /// </summary>
    void Awake()
    {
        _instance = this;
        ReadRuneInfo();
        ReadRuneEquipItemInfo();
        // Labels for attribute ids 1 to 9. Ids 101 to 109 reuse the same labels in order, matching
        // the flat and Percent pairs in RuneEnumType.
        properyDict.Add(1, "攻击");
        properyDict.Add(2, "血量");
        properyDict.Add(3, "当前血量");
        properyDict.Add(4, "攻速");
        properyDict.Add(5, "移速");
        properyDict.Add(6, "攻击距离");
        properyDict.Add(7, "增伤");
        properyDict.Add(8, "伤害减免");
        properyDict.Add(9, "放置冷却缩减");

        properyDict.Add(101, "攻击");
        properyDict.Add(102, "血量");
        properyDict.Add(103, "当前血量");
        properyDict.Add(104, "攻速");
        properyDict.Add(105, "移速");
        properyDict.Add(106, "攻击距离");
        properyDict.Add(107, "增伤");
        properyDict.Add(108, "伤害减免");
        properyDict.Add(109, "放置冷却缩减");
    }

    void OnDisable()
    {
    }
    /// <summary>
    /// 解锁铭文位置
    /// </summary>
    /// <param name="runetype">镶嵌的铭文类型</param>
    /// <param name="postion">铭文位置</param>
    public void UnLockRunePosition(int runetype, int postion)
    {
    }
    void Start()
    {
        ReadRuneItemInfo();
   
    }
    /// <summary>
    /// Builds one Rune per info_rune row. Each row is also filed into one of the three
    /// slot-category id lists by its Equip value.
    /// </summary>
    void ReadRuneInfo()
    {
        foreach (info_rune info in GameData.getInstance.getTableAllData(TABLE_NAME.info_rune).Values)
        {
            Rune runeinfo = new Rune();
            runeinfo.Id = info.Id;
            runeinfo.Name = info.Name;
            runeinfo.Equip = info.Equip;
            // Equip 1, 2 and 3 select the attack, defense and special slot category. Any other
            // value is logged and RuneEquips is left unset.
            switch (runeinfo.Equip)
            {
                case 1:
                    runeinfo.RuneEquips = RuneEquips.Attackps;
                    break;
                case 2:
                    runeinfo.RuneEquips = RuneEquips.Defenseps;
                    break;
                case 3:
                    runeinfo.RuneEquips = RuneEquips.Especialps;
                    break;
                default:
                    Log.error("error");
                    break;
            }
            runeinfo.InfoShop = info.infoShop;
            runeinfo.Type = info.Type;
            runeinfo.Prop = info.Prop;
            // Type and Prop are parallel arrays: position i of RuneTypeArray gets its value from
            // position i of RunePropArray.
            if(runeinfo.Type.getCount()>0)
            {
                for (int i = 0; i < runeinfo.Type.getCount(); i++)
                {
                    runeinfo.RuneTypeArray.Add(RuneEnumType((int)runeinfo.Type.getValues(i)));
                    runeinfo.RunePropArray.Add(runeinfo.Prop.getValues(i));
                }
                    
            }
            runeinfo.Level = info.Level;
            runeinfo.Pic = info.Pic;
            runeinfo.Price = info.Price;
            if (runeinfo.RuneEquips == RuneEquips.Attackps)
            {
                AllAttackpsIdList.Add(runeinfo.Id);
            }
            else if (runeinfo.RuneEquips == RuneEquips.Defenseps)
            {
                AllDefensepsIdList.Add(runeinfo.Id);
            }
            else
            {
                AllEspecialpsIdList.Add(runeinfo.Id);
            }
            // Dictionary.Add throws on a repeated key, so every Id in the table must be unique.
            runeDict.Add(runeinfo.Id, runeinfo);
        }
    }
    /// <summary>
    /// Copies each slot row. RuneLevel[i] holds the role level that opens position i, and Price[i]
    /// holds that position's open price.
    /// </summary>
    void ReadRuneEquipItemInfo()
    {
        foreach (info_rune_equip info in GameData.getInstance.getTableAllData(TABLE_NAME.info_rune_equip).Values)
        {
            RunEquip runquipinfo = new RunEquip();
            runquipinfo.Id = info.Id;
            runquipinfo.RuneNum = info.RuneNum;
            runquipinfo.Equip = info.Equip;
            if (info.RuneLevel.getCount() > 0)
            {
                for (int i = 0; i < info.RuneLevel.getCount(); i++)
                {
                    runquipinfo.RuneLevel.Add((int)info.RuneLevel.getValues(i));
                }

            }
            if (info.OpenPrice.getCount() > 0)
            {
                for (int i = 0; i < info.OpenPrice.getCount(); i++)
                {
                    runquipinfo.Price.Add((int)info.OpenPrice.getValues(i));
                }

            }
            runeEquipDict.Add(runquipinfo.Id, runquipinfo);
        }
    }

    /// <summary>
    /// Updates the first propertygameitemCon found in the scene, if any. The save flag is set
    /// either way.
    /// </summary>
    public void RefreshProperty(int runetype)
    {
        propertygameitemCon prone = GameObject.FindObjectOfType<propertygameitemCon>();
        if (prone != null)
        {
            prone.SetValue(runetype);
        }
        GameVariable.IsSaveRune = true;
    }

    /// <summary>
    /// Rune type 1 gives strRune1 and 2 gives strRune2; any other value, including 0, gives
    /// strRune3.
    /// </summary>
    public TypeValueFloat GetTypeValueFloat(int runetype)
    {
        TypeValueFloat typevalue = null;
        if(runetype == 1)
        {
            typevalue = strRune1;
        }
        else if (runetype == 2)
        {
            typevalue = strRune2;
        }
        else
        {
            typevalue = strRune3;
        }
        return typevalue;
    }

    public runeRole GetRuneBody(int runeInfoId)
    {
        for (int i = 0; i < runeBodylist.Count; i++)
        {
            if (runeBodylist[i].RuneInfoId == runeInfoId)
            {
                return runeBodylist[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Returns null when the attribute id has no label or the label table is empty.
    /// </summary>
    public string getRuneType(int typeid)
    {
        string runetype = "";
        if (properyDict.Count > 0)
        {
            if (properyDict.TryGetValue(typeid, out runetype))
            {
                return runetype;
            }
        }
        return null;
    }

    /// <summary>
    /// 获得属性名称与值
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Dictionary<string, float> GetpropertyNameAndValue(int id)
    {
        // Maps attribute labels to values for one rune. The outer loop repeats the same lookup and
        // stops after the first hit, so it acts as one TryGetValue. An unknown id yields an empty
        // dictionary.
        Dictionary<string, float> Namefunc = new Dictionary<string, float>();
        if (Namefunc.Count > 0)
            Namefunc.Clear();
        Rune dataInfo = null;
        if (runeDict.Count > 0)
        {
            for (int i = 0; i < runeDict.Count; i++)
            {
                string typename = "";
                float typevalue = 0f;
                if (runeDict.TryGetValue(id, out dataInfo))
                {
                    for (int j = 0; j < dataInfo.RuneTypeArray.Count; j++)
                    {
                        int TypeConver = (int)dataInfo.RuneTypeArray[j];
                        typename = getRuneType(TypeConver);
                        typevalue = dataInfo.RunePropArray[j];
                        float func;
                        // Because ids 1 and 101 share a label, only the first of a same-labelled
                        // pair is kept. Example: types 1 and 101 with values 10 and 0.05 report
                        // just 10.
                        if (Namefunc.TryGetValue(typename, out func) == false)
                        {
                            Namefunc.Add(typename, typevalue);
                        }
                    }

                    break;
                }


            }

        }

        return Namefunc;
    }
    /// <summary>
    /// The loop repeats one TryGetValue; an empty dictionary or unknown Id returns null.
    /// </summary>
    public RunEquip GetRuneEquipDict(int Id)
    {
        RunEquip runequipinfo = null;
        for (int i = 0; i < runeEquipDict.Count; i++)
        {
            if (runeEquipDict.TryGetValue(Id, out runequipinfo))
            {
                return runequipinfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Resolves ids to runes, skipping ids of 0 or less and ids missing from runeDict. An empty
    /// input returns null rather than an empty list.
    /// </summary>
    public List<Rune> GetRuneList(List<int> func)
    {
        if (func.Count > 0)
        {
            List<Rune> list = new List<Rune>();
            list.Clear();
            for (int i = 0; i < func.Count; i++)
            {
                if (GetPropert(func[i]) != null)
                    list.Add(GetPropert(func[i]));
            }
            return list;
        }
        return null;

    }
    /// <summary>
    /// Sums values per attribute type id across all given runes. Example: rune A with type 1 = 10,
    /// plus rune B with type 1 = 5 and type 2 = 3, give {1: 15, 2: 3}.
    /// </summary>
    public Dictionary<int, float> GetRuneProperty(List<Rune> func)
    {
        Dictionary<int, float> list = new Dictionary<int, float>();
        list.Clear();
        if (func == null)
            return null;
        for (int i = 0; i < func.Count; i++)
        {
            Rune rune = func[i];
            // A rune with no attribute types is logged and adds nothing.
            if (rune.RuneTypeArray.Count <= 0)
                Log.error("符文不存在属性,本地符文数值表出现问题");
            else if (rune.RuneTypeArray.Count > 1)
            {
                for (int j = 0; j < rune.RuneTypeArray.Count; j++)
                {
                    // An existing key is replaced by remove-then-add with the summed value; the
                    // multi-type and single-type branches do the same per attribute.
                    if (list.ContainsKey((int)rune.RuneTypeArray[j]))
                    {
                        float ef;
                        int key = 0;
                        float value = 0;
                        if (list.TryGetValue((int)rune.RuneTypeArray[j], out ef))
                        {
                            key = (int)rune.RuneTypeArray[j];
                            value = ef + rune.RunePropArray[j];
                        }
                        list.Remove((int)rune.RuneTypeArray[j]);
                        list.Add(key, value);
                    }
                    else
                    {
                        list.Add((int)rune.RuneTypeArray[j], rune.RunePropArray[j]);
                    }
                }

            }
            else
            {
                if (list.ContainsKey((int)rune.RuneTypeArray[0]))
                {
                    float ef;
                    int key = 0;
                    float value = 0;
                    if (list.TryGetValue((int)rune.RuneTypeArray[0], out ef))
                    {
                        key = (int)rune.RuneTypeArray[0];
                        value = ef + rune.RunePropArray[0];
                    }
                    list.Remove((int)rune.RuneTypeArray[0]);
                    list.Add(key, value);
                }
                else
                {
                    list.Add((int)rune.RuneTypeArray[0], rune.RunePropArray[0]);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Chains one equipped slot into its summed stats: positive ids, then runes, then totals.
    /// Returns null when the slot holds no positive id.
    /// </summary>
    public Dictionary<int, float> GetRuneProperty_SS(TypeValueFloat strRune)
    {
        List<int> ss = new List<int>();
        ss.Clear();
        ss = TypeConverList_yes(strRune);
        List<Rune> tt = new List<Rune>();
        tt.Clear();
        tt = RuneManager._instance.GetRuneList(ss);
        if (tt != null)
        {
            Dictionary<int, float> Listss2 = new Dictionary<int, float>();
            Listss2.Clear();
            return RuneManager._instance.GetRuneProperty(tt);
        }
        return null;
    }


    /// <summary>
    /// Ids of 0 or less return null without a lookup.
    /// </summary>
    public Rune GetPropert(int RuneInfoId)
    {
        Rune runeinfo = null;
        if (RuneInfoId > 0)
        {
            if (runeDict.TryGetValue(RuneInfoId, out runeinfo))
            {
                return runeinfo;
            }
        }
        return null;
    }
    /// <summary>
    /// Id 0, an unknown id or an empty runeDict return null.
    /// </summary>
    public Rune GetRuneDict(int Id)
    {
        Rune runeinfo = null;
        if (Id == 0)
            return null;
        for (int i = 0; i < runeDict.Count; i++)
        {
            if (runeDict.TryGetValue(Id, out runeinfo))
            {
                return runeinfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Table codes 1 to 9 map to flat attributes and 101 to 109 to their Percent counterparts. Any
    /// other code is logged and returns RuneType.None.
    /// </summary>
    public RuneType RuneEnumType(int type)
    {
        RuneType runetype = RuneType.None;
        switch (type)
        {
            case 1: runetype = RuneType.Attack; break;
            case 2: runetype = RuneType.Hp; break;
            case 3: runetype = RuneType.CurrentHp; break;
            case 4: runetype = RuneType.AttackSpeed; break;
            case 5: runetype = RuneType.MoveSpeed; break;
            case 6: runetype = RuneType.AttackDis; break;
            case 7: runetype = RuneType.AddHart; break;
            case 8: runetype = RuneType.ReduceHart; break;
            case 9: runetype = RuneType.ReduceCold; break;
            case 101: runetype = RuneType.AttackPercent; break;
            case 102: runetype = RuneType.HpPercent; break;
            case 103: runetype = RuneType.CurrentHpPercent; break;
            case 104: runetype = RuneType.AttackSpeedPercent; break;
            case 105: runetype = RuneType.MoveSpeedPercent; break;
            case 106: runetype = RuneType.AttackDisPercent; break;
            case 107: runetype = RuneType.AddHartPercent; break;
            case 108: runetype = RuneType.ReduceHartPercent; break;
            case 109: runetype = RuneType.ReduceColdPercent; break;
            default: Log.error("符文属性类型不足"); break;
        }
        return runetype;
    }
    public void RemoveRuneItem(runeRole it)
    {
        runeRolelist.Remove(it);
    }

    /// <summary>
    /// Fills runeBodylist from the three equipped slots, then rebuilds the bag. Each equipped id
    /// adds one unit for the owned entry with that rune id, so an id equipped twice ends at Num 2.
    /// </summary>
    public void CreateRuneBody(TypeValueFloat rune_1, TypeValueFloat rune_2, TypeValueFloat rune_3)
    {
        runeUseIdlist.Clear();

        // A null result means all three slots are empty; body entries are then left as they are,
        // but the bag is still rebuilt below.
        if (GetRuneId(rune_1, rune_2, rune_3) != null)
        {
            runeUseIdlist = GetRuneId(rune_1, rune_2, rune_3);
            if (runeUseIdlist != null)
            {
                if (runeUseIdlist.Count > 0)
                {
                    for (int i = 0; i < runeUseIdlist.Count; i++)
                    {
                        for (int k = 0; k < runeRolelist.Count; k++)
                        {
                            bool isHad = false;
                            runeRole body = null;
                            if (runeUseIdlist[i] == runeRolelist[k].Rune.Id)
                            {
                                foreach (var item in runeBodylist)
                                {
                                    if (item.RuneInfoId == runeRolelist[k].Rune.Id)
                                    {
                                        isHad = true;
                                        body = item;
                                        break;
                                    }
                                }
                                // Counts go onto an existing body entry, so entries already in
                                // runeBodylist keep growing with each call.
                                if (isHad)
                                {
                                    body.Num++;
                                    continue;
                                }
                                else
                                {
                                    body = new runeRole();
                                    body.Runeid = runeRolelist[k].Runeid;
                                    body.RuneInfoId = runeRolelist[k].RuneInfoId;
                                    body.Num = 1;
                                    body.Rune = runeRolelist[k].Rune;
                                    runeBodylist.Add(body);
                                }

                            }
                        }
                    }
                }
            }

        }

        CreateRuneBag();
    }
    /// <summary>
    /// Derives the bag as owned minus equipped. Example: owned Num 3 with body Num 1 leaves 2;
    /// owned 1 with body 1 drops the entry.
    /// </summary>
    public void CreateRuneBag()
    {
        List<runeRole> rollist = new List<runeRole>();
        rollist.Clear();
        // rollist is the same list object as runeRolelist, so the removals and Num changes below
        // act on the owned list itself. runeBaglist then points at that same object.
        rollist = runeRolelist;
        runeBaglist.Clear();
        if (rollist.Count > 0)
        {
            for (int i = 0; i < rollist.Count; i++)
            {
                if (runeBodylist.Count > 0)
                {
                    for (int j = 0; j < runeBodylist.Count; j++)
                    {
                        if (runeBodylist[j].RuneInfoId == rollist[i].RuneInfoId)
                        {
                            if (rollist[i].Num - runeBodylist[j].Num == 0)
                            {
                                rollist.Remove(rollist[i]);
                                // The next rune has moved into place i: look at it afresh.
                                i--;
                                break;
                            }
                            else
                            {
                                rollist[i].Num = rollist[i].Num - runeBodylist[j].Num;
                            }

                        }
                    }
                }
            }
        }
        runeBaglist = rollist;
    }
    /// <summary>
    /// Joins ints with '|' and no trailing separator: [3, 0, 5] gives "3|0|5". An empty list gives
    /// "".
    /// </summary>
    public string ListConverString(List<int> func)
    {
        string converstr = "";
        for (int i = 0; i < func.Count; i++)
        {
            if (i != func.Count - 1)
            {
                converstr += func[i].ToString() + '|';
            }
            else
            {
                converstr += func[i].ToString();
            }
        }
        return converstr;
    }


    /// <summary>
    /// Keeps only values above 0 after truncating to int, so empty slot positions are dropped.
    /// Example: [5, 0, 7] gives [5, 7].
    /// </summary>
    public List<int> TypeConverList_yes(TypeValueFloat typevalue)
    {
        List<int> typelist = new List<int>();
        typelist.Clear();

        for (int i = 0; i < typevalue.getCount(); i++)
        {
            int temp = (int)typevalue.getValues(i);
            if (temp > 0)
            {
                typelist.Add(temp);
            }
        }
        return typelist;
    }

    /// <summary>
    /// Keeps every position, zeros included, so a saved slot string keeps its empty places.
    /// </summary>
    public List<int> TypeConverList_no(TypeValueFloat typevalue)
    {
        List<int> typelist = new List<int>();
        typelist.Clear();

        for (int i = 0; i < typevalue.getCount(); i++)
        {
            int temp = (int)typevalue.getValues(i);
            typelist.Add(temp);
        }
        return typelist;
    }


    /// <summary>
    ///  获得装备id
    /// </summary>
    /// <param name="typevalue_1">类型</param>
    /// <returns></returns>
    public List<int> GetRuneId(TypeValueFloat typevalue_1, TypeValueFloat typevalue_2, TypeValueFloat typevalue_3)
    {
        List<int> tempList = new List<int>();
        tempList.Clear();
        List<int> func_1 = TypeConverList_yes(typevalue_1);
        List<int> func_2 = TypeConverList_yes(typevalue_2);
        List<int> func_3 = TypeConverList_yes(typevalue_3);
        if (func_1.Count == 0 && func_2.Count == 0 && func_3.Count == 0)
            return null;
        if (func_1.Count > 0)
        {
            for (int i = 0; i < func_1.Count; i++)
            {
                tempList.Add(func_1[i]);
            }
        }
        if (func_2.Count > 0)
        {
            for (int i = 0; i < func_2.Count; i++)
            {
                tempList.Add(func_2[i]);
            }
        }
        if (func_3.Count > 0)
        {
            for (int i = 0; i < func_3.Count; i++)
            {
                tempList.Add(func_3[i]);
            }
        }
        return tempList;
    }
    /// <summary>
    /// 字典数据反录入背包对象
    /// </summary>
    /// <param name="func_1">装配符文idlist</param>
    /// <param name="func_2">拥有符文idlist</param>
    /// <returns></returns>
    public List<int> GetBagList(List<int> func_1, List<int> func_2)
    {
        if (func_1.Count > 0 || func_2.Count > 0)
        {
            if (func_1.Count > func_2.Count)
            {
                for (int i = 0; i < func_2.Count; i++)
                {
                    for (int j = 0; j < func_1.Count; j++)
                    {
                        if (func_1[j] == func_2[i])
                        {
                            func_2.RemoveAt(i);
                            func_1.RemoveAt(j);
                            i--;
                            break;
                        }
                    }
                }
                return func_1;
            }
            else
            {
                for (int i = 0; i < func_1.Count; i++)
                {
                    for (int j = 0; j < func_2.Count; j++)
                    {
                        if (func_1[i] == func_2[j])
                        {
                            func_1.RemoveAt(i);
                            func_2.RemoveAt(j);
                            i--;
                            break;
                        }
                    }
                }
                for (int i = 0; i < func_2.Count; i++)
                {
                    Log.error("背包数据id:" + func_2[i]);
                }
                return func_2;
            }
        }
        return null;
    }
    /// <summary>
    /// Keeps one entry per input id in order; an id of 0 or one not in runeDict adds a null entry.
    /// </summary>
    public List<Rune> intConverRune(List<int> func)
    {
        List<Rune> listik = new List<Rune>();
        listik.Clear();
        if (func.Count > 0)
        {
            for (int i = 0; i < func.Count; i++)
            {
                listik.Add(GetRuneDict(func[i]));
            }
        }
        return listik;
    }

    /// <summary>
    /// 获得是否解锁符文位置源数据
    /// </summary>
    /// <param name="runquip"></param>
    /// <param name="roleLevel"></param>
    /// <returns></returns>
    public List<int> GetRune_Equip(RunEquip runquip, int roleLevel)
    {
        List<int> list = new List<int>();
        int countd = runquip.RuneLevel.Count;
        if (countd > 0)
        {
            int isopencount = 0;
            for (int i = 0; i < countd; i++)
            {

                if (roleLevel >= runquip.RuneLevel[i])
                {
                    isopencount = 1;
                }
                else
                {
                    isopencount = 0;
                }
                list.Add(isopencount);
            }
        }
        return list;
    }

    public List<runeRole> runeitemListSort()
    {
        return RuneItemSort(runeRolelist);
    }
    //物品排序
    public List<runeRole> RuneItemSort(List<runeRole> func)
    {
        List<runeRole> tempList = new List<runeRole>();
        bool flag;
        for (int i = func.Count - 1; i >= 0; --i)
        {
            flag = true;
            for (int j = 0; j < i; ++j)
            {
                if (func[j].Rune.Level > func[j + 1].Rune.Level)
                {
                    runeRole temp = func[j];
                    func[j] = func[j + 1];
                    func[j + 1] = temp;
                    flag = false;
                }
            }
            tempList.Add(func[i]);
            if (flag == true)
            {
                // The rest is in order already: it follows, largest first.
                for (int k = i - 1; k >= 0; --k) tempList.Add(func[k]);
                break;
            }
        }
        return tempList;
    }
    /// <summary>
    /// Same pass-and-collect scheme on plain ints: the input is sorted ascending in place and the
    /// result runs descending. An empty input returns null.
    /// </summary>
    public List<int> Sort(List<int> func)
    {
        List<int> playerid_1 = new List<int>();
        if (func.Count <= 0)
        {
            return null;
        }
        bool flag;
        for (int i = func.Count - 1; i >= 0; --i)
        {
            flag = true;
            for (int j = 0; j < i; ++j)
            {
                if (func[j] > func[j + 1])
                {
                    int temp = func[j];
                    func[j] = func[j + 1];
                    func[j + 1] = temp;
                    flag = false;
                }
            }
            playerid_1.Add(func[i]);
            // 加入已排序好的list中
            if (flag == true)
            {
                // The rest is in order already: it follows, largest first.
                for (int k = i - 1; k >= 0; --k) playerid_1.Add(func[k]);
                break;
            }
            // 如果flag=true，说明排序已经提前达到了我们要的有序，可以退出了
        }
        return playerid_1;
    }
    /// <summary>
    /// Orders by server Runeid, highest first, and stores the result in Sortlist. func is reordered
    /// in place, and an empty input returns null.
    /// </summary>
    public List<runeRole> SortRuneBaglist(List<runeRole> func)
    {
        Sortlist = new List<runeRole>();
        Sortlist.Clear();
        Log.error("func.Count" + func.Count);
        if (func.Count <= 0)
        {
            return null;
        }
        bool flag;
        for (int i = func.Count - 1; i >= 0; --i)
        {
            flag = true;
            for (int j = 0; j < i; ++j)
            {
                if (func[j].Runeid > func[j + 1].Runeid)
                {
                    runeRole temp = func[j];
                    func[j] = func[j + 1];
                    func[j + 1] = temp;
                    flag = false;
                }
            }
            Sortlist.Add(func[i]);
            // 加入已排序好的list中
            if (flag == true)
            {
                // The rest is in order already: it follows, largest first.
                for (int k = i - 1; k >= 0; --k) Sortlist.Add(func[k]);
                break;
            }
            // 如果flag=true，说明排序已经提前达到了我们要的有序，可以退出了
        }
        return Sortlist;
    }
    /// <summary>
    /// Sends a single "runeInfoId,num" entry, the same pair form ListConverString_2 builds for
    /// several runes.
    /// </summary>
    public void SellRuneSignle(int runeInfoId, int num)
    {

        string func = "";
        func = runeInfoId + "," + num;
        SellRuneInfo(func);
    }

    /// <summary>
    /// An empty list sends nothing.
    /// </summary>
    public void SellRuneMult(List<int> runelist)
    {
        if (runelist.Count > 0)
        {
            string func = ListConverString_2(runelist);
            SellRuneInfo(func);
        }
    }

    /// <summary>
    ///列表转换字符串
    /// </summary>
    /// <param name="func"></param>
    /// <returns></returns>
    public string ListConverString_2(List<int> func)
    {
        if (func.Count <= 0)
            return null;
        string listToString = "";
        for (int i = 0; i < func.Count; i++)
        {
            if (i == func.Count - 1)
            {
                listToString += func[i] + "," + 1;
            }
            else
            {
                listToString += func[i] + "," + 1 + "|";
            }
        }
        return listToString;
    }

    /// <summary>
    /// 保存符文配置
    /// </summary>
    public void SaveRuneData()
    {
        string typeToRune1 = ListConverString(TypeConverList_no(strRune1));
        string typeToRune2 = ListConverString(TypeConverList_no(strRune2));
        string typeToRune3 = ListConverString(TypeConverList_no(strRune3));
        SendRuneInfo(typeToRune1, typeToRune2, typeToRune3);
    }

    /// <summary>
    /// 读取玩家符文信息
    /// </summary>
    public void ReadRuneItemInfo()
    {
        // The reply is handled by getRoleRuneList, which in turn requests the equipped loadout.
        GameAuxiliary.sendDataWait(new JsonCommand("roleRune.getRoleRuneList"), getRoleRuneList);
    }
    public void ReadRunEquipItemInfo()
    {
        GameAuxiliary.sendDataWait(new JsonCommand("roleRune.getRoleRuneUse"), GetRoleRuneUse);
    }
    /// <summary>
    /// 保存玩家符文数据
    /// </summary>
    /// <param name="rune1"></param>
    /// <param name="rune2"></param>
    /// <param name="rune3"></param>
    public void SendRuneInfo(string rune1, string rune2, string rune3)
    {
        JsonCommand jc = new JsonCommand("roleRune.saveRuneUse");
        jc.appendParam("rune1", rune1);
        jc.appendParam("rune2", rune2);
        jc.appendParam("rune3", rune3);
        GameAuxiliary.sendDataWait(jc, SaveRuneList);
    }
    /// <summary>
    /// 卖出符文
    /// </summary>
    /// <param name="runeList"></param>
    public void SellRuneInfo(string runeList)
    {
        Debug.LogError("runeList:" + runeList);
        JsonCommand jc = new JsonCommand("roleRune.saleRune");
        jc.appendParam("str", runeList);
        GameAuxiliary.sendDataWait(jc, SellRuneList);
    }

    /// <summary>
    /// 购买符文
    /// </summary>
    /// <param name="runeInfoid"></param>
    /// <param name="buynum"></param>
    public void BuyRuneInfo(int runeInfoid, int buynum)
    {
        JsonCommand jc = new JsonCommand("roleRune.buyRune");
        jc.appendParam("shopInfoId", runeInfoid);
        jc.appendParam("num", buynum);
        GameAuxiliary.sendDataWait(jc, BuyRuneList);
    }

    /// <summary>
    /// 解锁符文开发
    /// </summary>
    /// <param name="runetype"></param>
    /// <param name="runeLoc"></param>
    public void OpenRuneUse(int runetype, int runeLoc)
    {
        JsonCommand jc = new JsonCommand("roleRune.openRuneUse");
        jc.appendParam("runeType", runetype);
        jc.appendParam("runeLoc", runeLoc);
        GameAuxiliary.sendDataWait(jc, OpenRuneUseList);
    }
    /// <summary>
    /// Applies the money update when the reply carries one; the reply's success flag is returned
    /// unchanged.
    /// </summary>
    public bool OpenRuneUseList(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jdata = (JsonReceiveData)data;
            if (UtilJson.hasNode(jdata.Data, "roleMoney"))
            {
                UtilJsonData.roleMoneyHandle(UtilJson.getData(jdata.Data, "roleMoney"));
            }
            if (UtilJson.hasNode(jdata.Data, "roleRuneUse"))
            {
                JsonData runeuse = UtilJson.getData(jdata.Data, "roleRuneUse");
            }
        }
        return data.isSuccess();
    }

    //获得该角色已获得的道具
    public bool getRoleRuneList(ReceiveData data)
    {

        if (data.isSuccess())
        {
            JsonReceiveData jdata = (JsonReceiveData)data;
            if (UtilJson.hasNode(jdata.Data, "roleRuneList"))
            {
                JsonData func = UtilJson.getData(jdata.Data, "roleRuneList");
                if (func.IsArray)
                {
                    for (int i = 0; i < func.Count; i++)
                    {
                        runList runListanimer = new runList(func[i]);
                        Rune runeinfo = null;
                        if (runeDict.TryGetValue(runListanimer.RuneInfoId, out runeinfo))
                        {
                            runeRole animerbean = null;
                            animerbean = new runeRole();
                            animerbean.RuneInfoId = runeinfo.Id;
                            animerbean.Runeid = runListanimer.RuneId;
                            animerbean.Num = runListanimer.Num;
                            animerbean.Rune = runeinfo;
                            runeRolelist.Add(animerbean);
                            // Dictionary.Add throws if the runeInfoId is already present, so each
                            // id must come once per reply and must not be in RunIdList beforehand.
                            RunIdList.Add(animerbean.RuneInfoId, animerbean.Runeid);
                        }


                    }
                }

            }

            // Requested only after the owned list is filled, because CreateRuneBody matches
            // equipped ids against runeRolelist.
            ReadRunEquipItemInfo();

        }
        return data.isSuccess();
    }
    /// <summary>
    /// Reads the "roleRune" node and returns its RuneId when its RuneInfoId matches, otherwise -1.
    /// </summary>
    public int GetRundid(ReceiveData data, int RuneInfoId)
    {
        JsonReceiveData jdata = (JsonReceiveData)data;
        JsonData func = UtilJson.getData(jdata.Data, "roleRune");
        runList rune = new runList(func);
        if (rune.RuneInfoId == RuneInfoId)
            return rune.RuneId;
        return -1;
    }
    //获得该角色的符文装配
    public bool GetRoleRuneUse(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jdata = (JsonReceiveData)data;
            if (UtilJson.hasNode(jdata.Data, "roleRuneUse"))
            {
                JsonData runeuse = UtilJson.getData(jdata.Data, "roleRuneUse");
                strRune1 = UtilTools.splitTypeValueFloatSingle(UtilJson.getStr(runeuse, "strRune1"), '|');
                strRune2 = UtilTools.splitTypeValueFloatSingle(UtilJson.getStr(runeuse, "strRune2"), '|');
                strRune3 = UtilTools.splitTypeValueFloatSingle(UtilJson.getStr(runeuse, "strRune3"), '|');
                CreateRuneBody(strRune1, strRune2, strRune3);

            }
        }
        return data.isSuccess();
    }

    //保存铭文信息
    public bool SaveRuneList(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jdata = (JsonReceiveData)data;

            if (UtilJson.hasNode(jdata.Data, "roleRuneUse"))
            {
                JsonData runeuse = UtilJson.getData(jdata.Data, "roleRuneUse");
                strRune1 = UtilTools.splitTypeValueFloatSingle(UtilJson.getStr(runeuse, "strRune1"), '|');
                strRune2 = UtilTools.splitTypeValueFloatSingle(UtilJson.getStr(runeuse, "strRune2"), '|');
                strRune3 = UtilTools.splitTypeValueFloatSingle(UtilJson.getStr(runeuse, "strRune3"), '|');
            }
        }
        return data.isSuccess();
    }

    //出售信息
    public bool SellRuneList(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jdata = (JsonReceiveData)data;
            if (UtilJson.hasNode(jdata.Data, "roleMoney"))
            {
                UtilTools.splitTypeValueFloatSingle(UtilJson.getStr(jdata.Data, "str"), '|');
                UtilJsonData.roleMoneyHandle(UtilJson.getData(jdata.Data, "roleMoney"));
                runeTabUICon._instance.RefreshRune();
            }

        }
        return data.isSuccess();
    }
    //购买信息
    public bool BuyRuneList(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jdata = (JsonReceiveData)data;
            int shopInfoId = UtilJson.getInt(jdata.Data, "shopInfoId");
            int addInfoId = UtilJson.getInt(jdata.Data, "addInfoId");
            int num = UtilJson.getInt(jdata.Data, "num");
            int roleMoney = UtilJson.getInt(jdata.Data, "roleMoney");


        }
        return data.isSuccess();
    }


}
