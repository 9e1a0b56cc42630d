/*
 * Holds a table whose rows carry an id, three integer columns and one string column. Init builds
 * it from a columnar JSON text into a static list in load order and a static dictionary by id.
 * Update merges a later text of the same shape, overwriting known ids in place and appending new
 * ones. Init must run before Get(int) or Update.
 */
using System.Collections;
using System.Collections.Generic;


public class DBNew
{
	protected int mId;
	protected int mTheyCount;
	protected int mStarting;
	protected int mExchange;
	protected string mData;
	public int id { get { return mId; } }
	public int theyCount { get { return mTheyCount; } }
	public int starting { get { return mStarting; } }
	public int exchange { get { return mExchange; } }
	public string data { get { return mData; } }

	private static List<DBNew> mList;
	private static Dictionary<int, DBNew> mDict;
	public static List<DBNew> Get() { return mList; }
	public static DBNew Get(int id)
	{
		if (!mDict.ContainsKey(id)) return null;
		return mDict[id];
	}
	public static void Init(string json)
	{
		mList = new List<DBNew>();
		mDict = new Dictionary<int, DBNew>();
		Hashtable ht = (Hashtable)Spark.JSON.Parse(json);
		// count sets how many rows are read. Zero yields an empty table, and a value above any
		// column's length throws ArgumentOutOfRangeException during the loop.
		int count = (int)ht["count"];
		Hashtable data = (Hashtable)ht["data"];
		ArrayList ardata_id = (ArrayList)data["id"];
		ArrayList ardata_theyCount = (ArrayList)data["theyCount"];
		ArrayList ardata_starting = (ArrayList)data["starting"];
		ArrayList ardata_exchange = (ArrayList)data["exchange"];
		ArrayList ardata_data = (ArrayList)data["data"];
		for (int i = 0; i < count; ++i)
		{
			DBNew obj = new DBNew();
			obj.mId = (int)ardata_id[i];
			// The integer columns are unboxed, so each cell must be boxed as int. A null cell
			// throws NullReferenceException, and another numeric type throws InvalidCastException.
			obj.mTheyCount = (int)ardata_theyCount[i];
			obj.mStarting = (int)ardata_starting[i];
			obj.mExchange = (int)ardata_exchange[i];
			obj.mData = (string)ardata_data[i];
			mList.Add(obj);
			mDict[obj.mId] = obj;
		}
	}
	public static void Update(string json)
	{
		Hashtable ht = (Hashtable)Spark.JSON.Parse(json);
		int count = (int)ht["count"];
		Hashtable data = (Hashtable)ht["data"];
		ArrayList ardata_id = (ArrayList)data["id"];
		ArrayList ardata_theyCount = (ArrayList)data["theyCount"];
		ArrayList ardata_starting = (ArrayList)data["starting"];
		ArrayList ardata_exchange = (ArrayList)data["exchange"];
		ArrayList ardata_data = (ArrayList)data["data"];
		for (int i = 0; i < count; ++i)
		{
			// Existing ids are edited in place, so earlier references see the new values. A
			// repeated id within one input reuses the object created for its first occurrence.
			DBNew obj = DBNew.Get((int)ardata_id[i]);
			bool isNew = (obj == null);
			if (obj == null)
				obj = new DBNew();
			obj.mId = (int)ardata_id[i];
			obj.mTheyCount = (int)ardata_theyCount[i];
			obj.mStarting = (int)ardata_starting[i];
			obj.mExchange = (int)ardata_exchange[i];
			obj.mData = (string)ardata_data[i];
			if (isNew)
				mList.Add(obj);
			mDict[obj.mId] = obj;
		}
	}
}
