/*
 * Holds a static settings table whose rows carry an int id and key, values, desc, type and clasz
 * strings, parsed from JSON that stores each column as a parallel array under data. Init discards
 * any earlier table and loads a new one. Update merges rows by id into the existing collections,
 * so it needs Init first. Lookups go through the list for order or the dictionary for id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;





/// <summary>
/// 
/// 数据设置表
/// 
/// </summary>

public class  DBsystemsetting {


	protected int mId;
	protected string mKey;
	protected string mValues;
	protected string mDesc;
	protected string mType;
	protected string mClasz;

	/// <summary>
	/// Both hold the same objects, so a row changed through either one is seen through the other.
	/// </summary>
	static List<DBsystemsetting> mList;
	static Dictionary<int, DBsystemsetting> mDict;


	public int id {
		get { return mId; }
	}
	public string key {
		get { return mKey; }
	}
	public string values {
		get { return mValues; }
	}
	public string desc {
		get { return mDesc; }
	}
	public string type {
		get { return mType; }
	}
	public string clasz {
		get { return mClasz; }
	}
		
	public static List<DBsystemsetting> Get() {
		return mList;
	}

	/// <summary>
	/// An id that is absent gives null. Callers must check for null before reading key or values.
	/// </summary>
	public static DBsystemsetting Get(int id) {
		if (!mDict.ContainsKey(id)) {
			return null;
		}
		return mDict[id];
	}

	public static void Init(string json) {
		mList = new List<DBsystemsetting>() ;
		mDict = new Dictionary<int, DBsystemsetting>();
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_key = (ArrayList) data["key"];
		ArrayList id_values = (ArrayList) data["values"];
		ArrayList id_desc = (ArrayList) data["desc"];
		ArrayList id_type = (ArrayList) data["type"];
		ArrayList id_clasz = (ArrayList) data["clasz"];

		// Given id [7] and key [k] with count 1, this builds one row with id 7 and key k and
		// stores it under 7. Other columns fill the same way by index.
		for (int i = 0; i < count; i++) {
			DBsystemsetting item = new DBsystemsetting();
			item.mId = (int)id_id[i];
			item.mKey = (string)id_key[i];
			item.mValues = (string)id_values[i];
			item.mDesc = (string)id_desc[i];
			item.mType = (string)id_type[i];
			item.mClasz = (string)id_clasz[i];

			mList.Add(item);
			mDict[item.mId] = item;
		}
	}

	public static void Update(string json) {
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_key = (ArrayList) data["key"];
		ArrayList id_values = (ArrayList) data["values"];
		ArrayList id_desc = (ArrayList) data["desc"];
		ArrayList id_type = (ArrayList) data["type"];
		ArrayList id_clasz = (ArrayList) data["clasz"];

		for (int i = 0; i < count; i++) {
			DBsystemsetting item = Get((int)id_id[i]);
			bool add = false;
			if (item == null) {
				item = new DBsystemsetting();
				add = true;

			}
			item.mId = (int)id_id[i];
			item.mKey = (string)id_key[i];
			item.mValues = (string)id_values[i];
			item.mDesc = (string)id_desc[i];
			item.mType = (string)id_type[i];
			item.mClasz = (string)id_clasz[i];

			if (add) mList.Add(item);
			mDict[item.mId] = item;
		}
	}
}
