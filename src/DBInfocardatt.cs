/*
 * Holds a static table of stat rows, each with an id, a cardInfoId, a level and five more int
 * values. The rows load from JSON where "data" maps each field name to an array and "count" gives
 * how many rows to read. Init builds a list in file order plus a dictionary by id over the same
 * objects. Update merges more rows, and the Get overloads read them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class DBInfocardatt
{
    protected int mId;
    protected int mCardInfoId;
    protected int mLevel;
    protected int mHp;
    protected int mAttack;
    protected int mMagAttack;
    protected int mPhyDef;
    protected int mMagDef;

    /// <summary>
    /// Only this class and its subclasses can set these fields, and within this class only Init and
    /// Update do.
    /// </summary>
    public int id { get { return mId;}}
    public int cardInfoId { get { return mCardInfoId;}}
    public int level { get { return mLevel;}}
    public int hp { get { return mHp;}}
    public int attack { get { return mAttack;}}
    public int magAttack { get { return mMagAttack;}}
    public int phyDef { get { return mPhyDef;}}
    public int magDef { get { return mMagDef;}}

    private static List<DBInfocardatt> mList;
    private static Dictionary<int, DBInfocardatt> mDict;
    
    /// <summary>
    /// This returns null before Init. Afterwards it returns the live list, so callers iterate the
    /// same object that Update appends to.
    /// </summary>
    public static List<DBInfocardatt> Get ()
    {
        return mList;
    }

    public static DBInfocardatt Get (int id)
    {
        if (!mDict.ContainsKey (id)) {
            return null;
        }
        return mDict[id];
    }

    public static void Init (string json)
    {
        mList = new List<DBInfocardatt> ();
        mDict = new Dictionary<int, DBInfocardatt> ();
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        // Column arrays are fetched by exact key name. A missing key leaves the variable null, and
        // the first index into it throws NullReferenceException, but only when count is above
        // zero.
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_cardInfoId = (ArrayList)this_data["cardInfoId"];
        ArrayList array_level = (ArrayList)this_data["level"];
        ArrayList array_hp = (ArrayList)this_data["hp"];
        ArrayList array_attack = (ArrayList)this_data["attack"];
        ArrayList array_magAttack = (ArrayList)this_data["magAttack"];
        ArrayList array_phyDef = (ArrayList)this_data["phyDef"];
        ArrayList array_magDef = (ArrayList)this_data["magDef"];
        for (int i = 0; i < count; i++) {
            DBInfocardatt ins = new DBInfocardatt ();
            ins.mId = (int)array_id[i];
            ins.mCardInfoId = (int)array_cardInfoId[i];
            ins.mLevel = (int)array_level[i];
            ins.mHp = (int)array_hp[i];
            ins.mAttack = (int)array_attack[i];
            ins.mMagAttack = (int)array_magAttack[i];
            ins.mPhyDef = (int)array_phyDef[i];
            ins.mMagDef = (int)array_magDef[i];
            mList.Add (ins);
            // Unlike Add, the indexer assignment does not throw on a repeated id. For example, ids
            // [4, 4] give two list entries but one dictionary entry, which holds the second row.
            mDict[ins.mId] = ins;
        }
    }
    
    public static void Update(string json)
    {
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_cardInfoId = (ArrayList)this_data["cardInfoId"];
        ArrayList array_level = (ArrayList)this_data["level"];
        ArrayList array_hp = (ArrayList)this_data["hp"];
        ArrayList array_attack = (ArrayList)this_data["attack"];
        ArrayList array_magAttack = (ArrayList)this_data["magAttack"];
        ArrayList array_phyDef = (ArrayList)this_data["phyDef"];
        ArrayList array_magDef = (ArrayList)this_data["magDef"];
        for (int i = 0; i < count; i++) {
            // For an existing id only the values change; the object keeps its place in mList.
            DBInfocardatt ins = Get((int)array_id[i]);
            bool bAdd = false;
            if ( ins == null )
            {
                ins = new DBInfocardatt ();
                bAdd = true;
            }
            ins.mId = (int)array_id[i];
            ins.mCardInfoId = (int)array_cardInfoId[i];
            ins.mLevel = (int)array_level[i];
            ins.mHp = (int)array_hp[i];
            ins.mAttack = (int)array_attack[i];
            ins.mMagAttack = (int)array_magAttack[i];
            ins.mPhyDef = (int)array_phyDef[i];
            ins.mMagDef = (int)array_magDef[i];
            if ( bAdd )
                mList.Add (ins);
            mDict[ins.mId] = ins;
        }
    }
    
}
