/*
 * Keeps a static table of rows, each holding an id, an int num and a string pos, built from
 * columnar JSON: a "count" plus one array per field under "data". Init fills a fresh list and id
 * dictionary, Update changes matching rows in place and appends new ones, and Get serves both
 * views.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class DBFormation
{
    protected int mId;
    protected int mNum;
    protected string mPos;

    public int id { get { return mId;}}
    public int num { get { return mNum;}}
    public string pos { get { return mPos;}}

    private static List<DBFormation> mList;
    private static Dictionary<int, DBFormation> mDict;
    
    public static List<DBFormation> Get ()
    {
        return mList;
    }

    public static DBFormation Get (int id)
    {
        if (!mDict.ContainsKey (id)) {
            return null;
        }
        return mDict[id];
    }

    public static void Init (string json)
    {
        mList = new List<DBFormation> ();
        mDict = new Dictionary<int, DBFormation> ();
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_num = (ArrayList)this_data["num"];
        ArrayList array_pos = (ArrayList)this_data["pos"];
        // With count 0 the loop does not run, and Init leaves both collections empty but not null.
        for (int i = 0; i < count; i++) {
            DBFormation ins = new DBFormation ();
            ins.mId = (int)array_id[i];
            ins.mNum = (int)array_num[i];
            ins.mPos = (string)array_pos[i];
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
        ArrayList array_num = (ArrayList)this_data["num"];
        ArrayList array_pos = (ArrayList)this_data["pos"];
        for (int i = 0; i < count; i++) {
            // If an id repeats within one Update payload, it is appended only the first time. The
            // later occurrence finds the row through Get, and its values win.
            DBFormation ins = Get((int)array_id[i]);
            bool bAdd = false;
            if ( ins == null )
            {
                ins = new DBFormation ();
                bAdd = true;
            }
            ins.mId = (int)array_id[i];
            ins.mNum = (int)array_num[i];
            ins.mPos = (string)array_pos[i];
            if ( bAdd )
                mList.Add (ins);
            // For a row that was just found, this writes the same object back under the same key,
            // which leaves the dictionary unchanged.
            mDict[ins.mId] = ins;
        }
    }
    
}
