/*
 * Holds one static in-memory table of rows keyed by id. The rows come from a JSON text: its "data"
 * object stores each field as a parallel array, and "count" gives the number of rows. Init must
 * run first, because it builds both the list and the dictionary. Get reads them, and Update later
 * merges more rows in place.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class DBChapterPrice
{
    protected int mId;
    protected int mChapter;
    protected int mStarLevel;
    protected int mPriceId;

    /// <summary>
    /// The fields are set only by Init and Update in this class; these read-only properties expose
    /// them.
    /// </summary>
    public int id { get { return mId;}}
    public int chapter { get { return mChapter;}}
    public int starLevel { get { return mStarLevel;}}
    public int priceId { get { return mPriceId;}}

    /// <summary>
    /// mList keeps rows in JSON order, and mDict indexes the same objects by id. Both stay null
    /// until Init runs, so calling Get(id) or Update earlier throws NullReferenceException.
    /// </summary>
    private static List<DBChapterPrice> mList;
    private static Dictionary<int, DBChapterPrice> mDict;
    
    public static List<DBChapterPrice> Get ()
    {
        // This returns the live list, not a copy, so a caller that adds or removes items changes
        // the same table Update appends to.
        return mList;
    }

    public static DBChapterPrice Get (int id)
    {
        if (!mDict.ContainsKey (id)) {
            return null;
        }
        return mDict[id];
    }

    public static void Init (string json)
    {
        mList = new List<DBChapterPrice> ();
        mDict = new Dictionary<int, DBChapterPrice> ();
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        // count, not the array lengths, decides how many rows are read. A column shorter than
        // count makes the indexer throw ArgumentOutOfRangeException, and extra entries past count
        // are ignored.
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_chapter = (ArrayList)this_data["chapter"];
        ArrayList array_starLevel = (ArrayList)this_data["starLevel"];
        ArrayList array_priceId = (ArrayList)this_data["priceId"];
        for (int i = 0; i < count; i++) {
            DBChapterPrice ins = new DBChapterPrice ();
            ins.mId = (int)array_id[i];
            ins.mChapter = (int)array_chapter[i];
            ins.mStarLevel = (int)array_starLevel[i];
            ins.mPriceId = (int)array_priceId[i];
            mList.Add (ins);
            // If an id repeats, both rows go into the list, but the dictionary keeps only the
            // later one.
            mDict[ins.mId] = ins;
        }
    }
    
    public static void Update(string json)
    {
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_chapter = (ArrayList)this_data["chapter"];
        ArrayList array_starLevel = (ArrayList)this_data["starLevel"];
        ArrayList array_priceId = (ArrayList)this_data["priceId"];
        for (int i = 0; i < count; i++) {
            DBChapterPrice ins = Get((int)array_id[i]);
            bool bAdd = false;
            if ( ins == null )
            {
                ins = new DBChapterPrice ();
                bAdd = true;
            }
            ins.mId = (int)array_id[i];
            ins.mChapter = (int)array_chapter[i];
            ins.mStarLevel = (int)array_starLevel[i];
            ins.mPriceId = (int)array_priceId[i];
            if ( bAdd )
                mList.Add (ins);
            mDict[ins.mId] = ins;
        }
    }
    
}
