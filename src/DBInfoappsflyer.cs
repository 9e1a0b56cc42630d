/*
 * Builds a static lookup of rows, each holding an int id, two strings and an int isfirst, from
 * JSON whose "data" object carries parallel arrays sized by "count". Init must run before Get(id)
 * or Update, since both use the dictionary it creates. Update then merges later data into the same
 * objects and list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class DBInfoappsflyer
{
    protected int mId;
    protected string mName;
    protected string mDes;
    protected int mIsfirst;

    public int id { get { return mId;}}
    public string name { get { return mName;}}
    public string des { get { return mDes;}}
    public int isfirst { get { return mIsfirst;}}

    private static List<DBInfoappsflyer> mList;
    private static Dictionary<int, DBInfoappsflyer> mDict;
    
    public static List<DBInfoappsflyer> Get ()
    {
        return mList;
    }

    /// <summary>
    /// Returns the same object that is stored in mList, so a row found here and the matching row
    /// taken from Get() are one instance.
    /// </summary>
    public static DBInfoappsflyer Get (int id)
    {
        if (!mDict.ContainsKey (id)) {
            return null;
        }
        return mDict[id];
    }

    public static void Init (string json)
    {
        mList = new List<DBInfoappsflyer> ();
        mDict = new Dictionary<int, DBInfoappsflyer> ();
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        // This cast needs "count" to parse as a boxed int. A missing key yields null from the
        // Hashtable, and unboxing null throws NullReferenceException.
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_name = (ArrayList)this_data["name"];
        ArrayList array_des = (ArrayList)this_data["des"];
        ArrayList array_isfirst = (ArrayList)this_data["isfirst"];
        for (int i = 0; i < count; i++) {
            DBInfoappsflyer ins = new DBInfoappsflyer ();
            ins.mId = (int)array_id[i];
            ins.mName = (string)array_name[i];
            ins.mDes = (string)array_des[i];
            ins.mIsfirst = (int)array_isfirst[i];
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
        ArrayList array_name = (ArrayList)this_data["name"];
        ArrayList array_des = (ArrayList)this_data["des"];
        ArrayList array_isfirst = (ArrayList)this_data["isfirst"];
        for (int i = 0; i < count; i++) {
            // Rows are applied one at a time with no rollback. If a later row throws, the earlier
            // ones have already been changed or added.
            DBInfoappsflyer ins = Get((int)array_id[i]);
            bool bAdd = false;
            if ( ins == null )
            {
                ins = new DBInfoappsflyer ();
                bAdd = true;
            }
            ins.mId = (int)array_id[i];
            ins.mName = (string)array_name[i];
            ins.mDes = (string)array_des[i];
            ins.mIsfirst = (int)array_isfirst[i];
            if ( bAdd )
                mList.Add (ins);
            mDict[ins.mId] = ins;
        }
    }
    
}
