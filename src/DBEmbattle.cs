/*
 * Loads a static table of rows from JSON; each row has an int id, an int checkpointId and five
 * strings. The "data" object holds one array per field, and all arrays are read at the same index.
 * Init replaces any earlier table, Update merges a second payload of the same shape into it, and
 * the two Get overloads read it by position or by id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class DBEmbattle
{
    protected int mId;
    protected int mCheckpointId;
    protected string mPearlList;
    protected string mRound1;
    protected string mRound2;
    protected string mRound3;
    protected string mRound4;

    public int id { get { return mId;}}
    public int checkpointId { get { return mCheckpointId;}}
    public string pearlList { get { return mPearlList;}}
    public string round1 { get { return mRound1;}}
    public string round2 { get { return mRound2;}}
    public string round3 { get { return mRound3;}}
    public string round4 { get { return mRound4;}}

    private static List<DBEmbattle> mList;
    private static Dictionary<int, DBEmbattle> mDict;
    
    public static List<DBEmbattle> Get ()
    {
        return mList;
    }

    /// <summary>
    /// A missing id returns null rather than throwing KeyNotFoundException, so callers must check
    /// the result.
    /// </summary>
    public static DBEmbattle Get (int id)
    {
        if (!mDict.ContainsKey (id)) {
            return null;
        }
        return mDict[id];
    }

    public static void Init (string json)
    {
        // The new collections are created before parsing starts. If parsing or a cast throws, the
        // earlier table is already gone and the partly filled one stays.
        mList = new List<DBEmbattle> ();
        mDict = new Dictionary<int, DBEmbattle> ();
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_checkpointId = (ArrayList)this_data["checkpointId"];
        ArrayList array_pearlList = (ArrayList)this_data["pearlList"];
        ArrayList array_round1 = (ArrayList)this_data["round1"];
        ArrayList array_round2 = (ArrayList)this_data["round2"];
        ArrayList array_round3 = (ArrayList)this_data["round3"];
        ArrayList array_round4 = (ArrayList)this_data["round4"];
        for (int i = 0; i < count; i++) {
            DBEmbattle ins = new DBEmbattle ();
            // Each unboxing cast needs the parsed value to be a boxed int, or a string for the
            // string columns; any other boxed type throws InvalidCastException.
            ins.mId = (int)array_id[i];
            ins.mCheckpointId = (int)array_checkpointId[i];
            ins.mPearlList = (string)array_pearlList[i];
            ins.mRound1 = (string)array_round1[i];
            ins.mRound2 = (string)array_round2[i];
            ins.mRound3 = (string)array_round3[i];
            ins.mRound4 = (string)array_round4[i];
            mList.Add (ins);
            mDict[ins.mId] = ins;
        }
    }
    
    public static void Update(string json)
    {
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_checkpointId = (ArrayList)this_data["checkpointId"];
        ArrayList array_pearlList = (ArrayList)this_data["pearlList"];
        ArrayList array_round1 = (ArrayList)this_data["round1"];
        ArrayList array_round2 = (ArrayList)this_data["round2"];
        ArrayList array_round3 = (ArrayList)this_data["round3"];
        ArrayList array_round4 = (ArrayList)this_data["round4"];
        for (int i = 0; i < count; i++) {
            // A known id returns its existing object, which is then overwritten in place.
            // References that callers already hold therefore see the new values, and the list
            // order does not change.
            DBEmbattle ins = Get((int)array_id[i]);
            bool bAdd = false;
            if ( ins == null )
            {
                ins = new DBEmbattle ();
                bAdd = true;
            }
            ins.mId = (int)array_id[i];
            ins.mCheckpointId = (int)array_checkpointId[i];
            ins.mPearlList = (string)array_pearlList[i];
            ins.mRound1 = (string)array_round1[i];
            ins.mRound2 = (string)array_round2[i];
            ins.mRound3 = (string)array_round3[i];
            ins.mRound4 = (string)array_round4[i];
            // Only rows that were not found are appended. For example, with ids [3, 8] where 3
            // already exists, the list grows by one and 8 goes at its end.
            if ( bAdd )
                mList.Add (ins);
            mDict[ins.mId] = ins;
        }
    }
    
}
