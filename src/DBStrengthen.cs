/*
 * Keeps the DBStrengthen table in memory: each row has an int id and child type plus property,
 * cost, level and rate values held as raw strings. Rows are read from JSON laid out as one array
 * per column under data. Init replaces both collections with the full table, Update merges changed
 * or new rows into them, and the Get overloads read them by position or by id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;





/// <summary>
/// 
/// 强化系统表
/// 
/// </summary>

public class  DBStrengthen {


	protected int mId;
	protected int mChildType;
	protected string mStrProp;
	/// <summary>
	/// These fields keep the strings exactly as the JSON gives them; this class does not parse
	/// their contents.
	/// </summary>
	protected string mCost;
	protected string mNeedLevel;
	protected string mStrLevel;
	protected string mStrRate;

	static List<DBStrengthen> mList;
	static Dictionary<int, DBStrengthen> mDict;


	public int id {
		get { return mId; }
	}
	public int childType {
		get { return mChildType; }
	}
	public string strProp {
		get { return mStrProp; }
	}
	public string cost {
		get { return mCost; }
	}
	public string needLevel {
		get { return mNeedLevel; }
	}
	public string strLevel {
		get { return mStrLevel; }
	}
	public string strRate {
		get { return mStrRate; }
	}
		
	/// <summary>
	/// Returns the live list, not a copy, so adding to it or removing from it changes the table
	/// that every caller sees.
	/// </summary>
	public static List<DBStrengthen> Get() {
		return mList;
	}

	public static DBStrengthen Get(int id) {
		if (!mDict.ContainsKey(id)) {
			return null;
		}
		return mDict[id];
	}

	public static void Init(string json) {
		mList = new List<DBStrengthen>() ;
		mDict = new Dictionary<int, DBStrengthen>();
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		// count sets how many rows are read. Each column array needs at least count elements, or
		// indexing it throws ArgumentOutOfRangeException.
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_childType = (ArrayList) data["childType"];
		ArrayList id_strProp = (ArrayList) data["strProp"];
		ArrayList id_cost = (ArrayList) data["cost"];
		ArrayList id_needLevel = (ArrayList) data["needLevel"];
		ArrayList id_strLevel = (ArrayList) data["strLevel"];
		ArrayList id_strRate = (ArrayList) data["strRate"];

		for (int i = 0; i < count; i++) {
			DBStrengthen item = new DBStrengthen();
			item.mId = (int)id_id[i];
			item.mChildType = (int)id_childType[i];
			item.mStrProp = (string)id_strProp[i];
			item.mCost = (string)id_cost[i];
			item.mNeedLevel = (string)id_needLevel[i];
			item.mStrLevel = (string)id_strLevel[i];
			item.mStrRate = (string)id_strRate[i];

			mList.Add(item);
			mDict[item.mId] = item;
		}
	}

	public static void Update(string json) {
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_childType = (ArrayList) data["childType"];
		ArrayList id_strProp = (ArrayList) data["strProp"];
		ArrayList id_cost = (ArrayList) data["cost"];
		ArrayList id_needLevel = (ArrayList) data["needLevel"];
		ArrayList id_strLevel = (ArrayList) data["strLevel"];
		ArrayList id_strRate = (ArrayList) data["strRate"];

		// Existing rows are updated in place and new ids are appended, so list order stays load
		// order. Update only adds or overwrites and never removes a row.
		for (int i = 0; i < count; i++) {
			DBStrengthen item = Get((int)id_id[i]);
			bool add = false;
			if (item == null) {
				item = new DBStrengthen();
				add = true;

			}
			item.mId = (int)id_id[i];
			item.mChildType = (int)id_childType[i];
			item.mStrProp = (string)id_strProp[i];
			item.mCost = (string)id_cost[i];
			item.mNeedLevel = (string)id_needLevel[i];
			item.mStrLevel = (string)id_strLevel[i];
			item.mStrRate = (string)id_strRate[i];

			if (add) mList.Add(item);
			mDict[item.mId] = item;
		}
	}
}
