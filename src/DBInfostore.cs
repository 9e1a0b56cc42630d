/*
 * Keeps a five-column configuration table as static state. Init parses a columnar JSON text,
 * reading row i from index i of the id, name, halfLength, word and eject arrays, into objects held
 * in load order in a list and by id in a dictionary. Update merges a later text of the same shape,
 * editing existing ids in place and appending new ones. Init must run first, because Get(int) and
 * Update read the dictionary it creates.
 */
using System.Collections;
using System.Collections.Generic;


public class DBInfostore
{
	protected int mId;
	protected string mName;
	protected string mHalfLength;
	protected string mWord;
	protected string mEject;
	public int id { get { return mId; } }
	public string name { get { return mName; } }
	public string halfLength { get { return mHalfLength; } }
	public string word { get { return mWord; } }
	public string eject { get { return mEject; } }

	private static List<DBInfostore> mList;
	private static Dictionary<int, DBInfostore> mDict;
	public static List<DBInfostore> Get() { return mList; }
	/// <summary>
	/// Returns null for an unknown id. When the loaded data repeats an id, it returns the last row
	/// with that id.
	/// </summary>
	public static DBInfostore Get(int id)
	{
		if (!mDict.ContainsKey(id)) return null;
		return mDict[id];
	}
	public static void Init(string json)
	{
		mList = new List<DBInfostore>();
		mDict = new Dictionary<int, DBInfostore>();
		Hashtable ht = (Hashtable)Spark.JSON.Parse(json);
		int count = (int)ht["count"];
		Hashtable data = (Hashtable)ht["data"];
		ArrayList ardata_id = (ArrayList)data["id"];
		ArrayList ardata_name = (ArrayList)data["name"];
		ArrayList ardata_halfLength = (ArrayList)data["halfLength"];
		ArrayList ardata_word = (ArrayList)data["word"];
		ArrayList ardata_eject = (ArrayList)data["eject"];
		for (int i = 0; i < count; ++i)
		{
			DBInfostore obj = new DBInfostore();
			obj.mId = (int)ardata_id[i];
			obj.mName = (string)ardata_name[i];
			obj.mHalfLength = (string)ardata_halfLength[i];
			obj.mWord = (string)ardata_word[i];
			obj.mEject = (string)ardata_eject[i];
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
		ArrayList ardata_name = (ArrayList)data["name"];
		ArrayList ardata_halfLength = (ArrayList)data["halfLength"];
		ArrayList ardata_word = (ArrayList)data["word"];
		ArrayList ardata_eject = (ArrayList)data["eject"];
		for (int i = 0; i < count; ++i)
		{
			// A repeated id in one input reuses the object made for its first occurrence, so the
			// list grows once per new id.
			DBInfostore obj = DBInfostore.Get((int)ardata_id[i]);
			bool isNew = (obj == null);
			if (obj == null)
				obj = new DBInfostore();
			obj.mId = (int)ardata_id[i];
			obj.mName = (string)ardata_name[i];
			obj.mHalfLength = (string)ardata_halfLength[i];
			obj.mWord = (string)ardata_word[i];
			obj.mEject = (string)ardata_eject[i];
			if (isNew)
				mList.Add(obj);
			mDict[obj.mId] = obj;
		}
	}
}
