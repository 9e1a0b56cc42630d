/*
 * Holds a static table of rows with an id, a name and a data name, built from JSON whose data
 * object stores each field as a parallel array. Init creates the list and dictionary and fills
 * them; Update merges rows into those same collections, so Init must run before Update or Get.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;





/// <summary>
/// 
/// 数据来源表
/// 
/// </summary>

public class  DBSources {


	protected int mId;
	protected string mName;
	protected string mDataName;

	/// <summary>
	/// Both collections share the same row objects: the list keeps load order and the dictionary
	/// finds a row by id.
	/// </summary>
	static List<DBSources> mList;
	static Dictionary<int, DBSources> mDict;


	public int id {
		get { return mId; }
	}
	public string name {
		get { return mName; }
	}
	public string dataName {
		get { return mDataName; }
	}
		
	public static List<DBSources> Get() {
		return mList;
	}

	public static DBSources Get(int id) {
		if (!mDict.ContainsKey(id)) {
			return null;
		}
		return mDict[id];
	}

	public static void Init(string json) {
		mList = new List<DBSources>() ;
		mDict = new Dictionary<int, DBSources>();
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_name = (ArrayList) data["name"];
		ArrayList id_dataName = (ArrayList) data["dataName"];

		// Row i takes element i of every column, so count 2 with id [3, 5] and name [a, b] gives
		// rows (3, a) and (5, b). A repeated id adds two list entries, and the dictionary keeps
		// the later one.
		for (int i = 0; i < count; i++) {
			DBSources item = new DBSources();
			item.mId = (int)id_id[i];
			item.mName = (string)id_name[i];
			item.mDataName = (string)id_dataName[i];

			mList.Add(item);
			mDict[item.mId] = item;
		}
	}

	public static void Update(string json) {
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_name = (ArrayList) data["name"];
		ArrayList id_dataName = (ArrayList) data["dataName"];

		for (int i = 0; i < count; i++) {
			DBSources item = Get((int)id_id[i]);
			bool add = false;
			if (item == null) {
				item = new DBSources();
				add = true;

			}
			item.mId = (int)id_id[i];
			item.mName = (string)id_name[i];
			item.mDataName = (string)id_dataName[i];

			if (add) mList.Add(item);
			mDict[item.mId] = item;
		}
	}
}
