/*
 * Keeps a static table of seventeen-field rows, mixing ints and strings such as name, desc, pic,
 * model and skill. The rows load from column-oriented JSON: "count" rows, with each field an array
 * under "data" indexed in step. Init discards any previous table and builds a list plus an id
 * dictionary over the same objects. Update merges another payload of the same shape, rewriting
 * rows that share an id in place and appending the rest. Get() and Get(id) are the read paths and
 * need Init to have run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class DBInfocardnew
{
    /// <summary>
    /// Each field is filled from the JSON array of the same name. The string fields are stored as
    /// parsed, with no splitting or conversion in this class.
    /// </summary>
    protected int mId;
    protected string mName;
    protected string mDesc;
    protected int mNameID;
    protected int mDescID;
    protected string mPic;
    protected int mType;
    protected string mModel;
    protected string mSkillList;
    protected string mModelScale;
    protected string mHpPos;
    protected string mHpscale;
    protected string mSkill;
    protected int mArms;
    protected int mRestraint;
    protected int mBerestraint;
    protected int mDeathOne;

    public int id { get { return mId;}}
    public string name { get { return mName;}}
    public string desc { get { return mDesc;}}
    public int nameID { get { return mNameID;}}
    public int descID { get { return mDescID;}}
    public string pic { get { return mPic;}}
    public int type { get { return mType;}}
    public string model { get { return mModel;}}
    public string skillList { get { return mSkillList;}}
    public string modelScale { get { return mModelScale;}}
    public string hpPos { get { return mHpPos;}}
    public string hpscale { get { return mHpscale;}}
    public string skill { get { return mSkill;}}
    public int arms { get { return mArms;}}
    public int restraint { get { return mRestraint;}}
    public int berestraint { get { return mBerestraint;}}
    public int deathOne { get { return mDeathOne;}}

    /// <summary>
    /// mList and mDict change together: in both Init and Update, a newly created object is added to
    /// the list and the dictionary in the same iteration.
    /// </summary>
    private static List<DBInfocardnew> mList;
    private static Dictionary<int, DBInfocardnew> mDict;
    
    public static List<DBInfocardnew> Get ()
    {
        return mList;
    }

    /// <summary>
    /// A null result means the id was never loaded by Init or Update. Callers that use the result
    /// without checking it throw NullReferenceException.
    /// </summary>
    public static DBInfocardnew Get (int id)
    {
        if (!mDict.ContainsKey (id)) {
            return null;
        }
        return mDict[id];
    }

    public static void Init (string json)
    {
        mList = new List<DBInfocardnew> ();
        mDict = new Dictionary<int, DBInfocardnew> ();
        // The whole text is parsed once and the root is cast to Hashtable. A root that parses to
        // anything else fails either here or on the next line.
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_name = (ArrayList)this_data["name"];
        ArrayList array_desc = (ArrayList)this_data["desc"];
        ArrayList array_nameID = (ArrayList)this_data["nameID"];
        ArrayList array_descID = (ArrayList)this_data["descID"];
        ArrayList array_pic = (ArrayList)this_data["pic"];
        ArrayList array_type = (ArrayList)this_data["type"];
        ArrayList array_model = (ArrayList)this_data["model"];
        ArrayList array_skillList = (ArrayList)this_data["skillList"];
        ArrayList array_modelScale = (ArrayList)this_data["modelScale"];
        ArrayList array_hpPos = (ArrayList)this_data["hpPos"];
        ArrayList array_hpscale = (ArrayList)this_data["hpscale"];
        ArrayList array_skill = (ArrayList)this_data["skill"];
        ArrayList array_arms = (ArrayList)this_data["arms"];
        ArrayList array_restraint = (ArrayList)this_data["restraint"];
        ArrayList array_berestraint = (ArrayList)this_data["berestraint"];
        ArrayList array_deathOne = (ArrayList)this_data["deathOne"];
        // All seventeen arrays are read at the same i, so row i is built from the i-th entry of
        // every column. A column that is out of step puts its values onto the wrong id.
        for (int i = 0; i < count; i++) {
            DBInfocardnew ins = new DBInfocardnew ();
            ins.mId = (int)array_id[i];
            ins.mName = (string)array_name[i];
            ins.mDesc = (string)array_desc[i];
            ins.mNameID = (int)array_nameID[i];
            ins.mDescID = (int)array_descID[i];
            ins.mPic = (string)array_pic[i];
            ins.mType = (int)array_type[i];
            ins.mModel = (string)array_model[i];
            ins.mSkillList = (string)array_skillList[i];
            ins.mModelScale = (string)array_modelScale[i];
            ins.mHpPos = (string)array_hpPos[i];
            ins.mHpscale = (string)array_hpscale[i];
            ins.mSkill = (string)array_skill[i];
            ins.mArms = (int)array_arms[i];
            ins.mRestraint = (int)array_restraint[i];
            ins.mBerestraint = (int)array_berestraint[i];
            ins.mDeathOne = (int)array_deathOne[i];
            mList.Add (ins);
            mDict[ins.mId] = ins;
        }
    }
    
    public static void Update(string json)
    {
        // Update does not reset mList or mDict, so rows missing from this payload stay as they
        // were.
        Hashtable hashtable = (Hashtable)JSON.Parse (json);
        int count = (int)hashtable["count"];
        Hashtable this_data = (Hashtable)hashtable["data"];
        ArrayList array_id = (ArrayList)this_data["id"];
        ArrayList array_name = (ArrayList)this_data["name"];
        ArrayList array_desc = (ArrayList)this_data["desc"];
        ArrayList array_nameID = (ArrayList)this_data["nameID"];
        ArrayList array_descID = (ArrayList)this_data["descID"];
        ArrayList array_pic = (ArrayList)this_data["pic"];
        ArrayList array_type = (ArrayList)this_data["type"];
        ArrayList array_model = (ArrayList)this_data["model"];
        ArrayList array_skillList = (ArrayList)this_data["skillList"];
        ArrayList array_modelScale = (ArrayList)this_data["modelScale"];
        ArrayList array_hpPos = (ArrayList)this_data["hpPos"];
        ArrayList array_hpscale = (ArrayList)this_data["hpscale"];
        ArrayList array_skill = (ArrayList)this_data["skill"];
        ArrayList array_arms = (ArrayList)this_data["arms"];
        ArrayList array_restraint = (ArrayList)this_data["restraint"];
        ArrayList array_berestraint = (ArrayList)this_data["berestraint"];
        ArrayList array_deathOne = (ArrayList)this_data["deathOne"];
        for (int i = 0; i < count; i++) {
            // An existing object is reused for a known id. For example, with a table of ids [1, 2]
            // and an update carrying [2, 7], row 2 is rewritten in place, 7 is appended, and the
            // list ends as [1, 2, 7].
            DBInfocardnew ins = Get((int)array_id[i]);
            bool bAdd = false;
            if ( ins == null )
            {
                ins = new DBInfocardnew ();
                bAdd = true;
            }
            ins.mId = (int)array_id[i];
            ins.mName = (string)array_name[i];
            ins.mDesc = (string)array_desc[i];
            ins.mNameID = (int)array_nameID[i];
            ins.mDescID = (int)array_descID[i];
            ins.mPic = (string)array_pic[i];
            ins.mType = (int)array_type[i];
            ins.mModel = (string)array_model[i];
            ins.mSkillList = (string)array_skillList[i];
            ins.mModelScale = (string)array_modelScale[i];
            ins.mHpPos = (string)array_hpPos[i];
            ins.mHpscale = (string)array_hpscale[i];
            ins.mSkill = (string)array_skill[i];
            ins.mArms = (int)array_arms[i];
            ins.mRestraint = (int)array_restraint[i];
            ins.mBerestraint = (int)array_berestraint[i];
            ins.mDeathOne = (int)array_deathOne[i];
            // bAdd stops a reused row from being added to the list a second time, which would
            // leave two list entries for one id.
            if ( bAdd )
                mList.Add (ins);
            mDict[ins.mId] = ins;
        }
    }
    
}
