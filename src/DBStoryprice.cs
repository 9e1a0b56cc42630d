/*
 * Holds a static table of rows pairing an int id with a price type string, parsed from JSON that
 * keeps each column as its own array under data. Init builds a fresh list and dictionary; Update
 * merges later JSON into them and needs Init first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;





/// <summary>
/// 
/// 商品导入价格类型表
/// 
/// </summary>

public class  DBStoryprice {


	protected int mId;
	protected string mPriceType;

	static List<DBStoryprice> mList;
	static Dictionary<int, DBStoryprice> mDict;

    public int id {
		get { return mId; }
	}
	public string priceType {
		get { return mPriceType; }
	}
		
	public static List<DBStoryprice> Get() {
		return mList;
	}

	/// <summary>
	/// Returns null for an unknown id rather than throwing; before Init the dictionary is null and
	/// this call throws.
	/// </summary>
	public static DBStoryprice Get(int id) {
		if (!mDict.ContainsKey(id)) {
			return null;
		}
		return mDict[id];
	}

	public static void Init(string json) {
		mList = new List<DBStoryprice>() ;
		mDict = new Dictionary<int, DBStoryprice>();
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_priceType = (ArrayList) data["priceType"];

		for (int i = 0; i < count; i++) {
			DBStoryprice item = new DBStoryprice();
			item.mId = (int)id_id[i];
			item.mPriceType = (string)id_priceType[i];

			mList.Add(item);
			mDict[item.mId] = item;
		}
	}

	public static void Update(string json) {
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_priceType = (ArrayList) data["priceType"];

		for (int i = 0; i < count; i++) {
			// A known id is overwritten in place, so objects that callers got earlier from Get
			// show the new price type. Unseen ids are appended to the list, and rows missing from
			// the JSON stay.
			DBStoryprice item = Get((int)id_id[i]);
			bool add = false;
			if (item == null) {
				item = new DBStoryprice();
				add = true;

			}
			item.mId = (int)id_id[i];
			item.mPriceType = (string)id_priceType[i];

			if (add) mList.Add(item);
			mDict[item.mId] = item;
		}
	}
}
