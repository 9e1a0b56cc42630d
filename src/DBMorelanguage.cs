/*
 * Keeps a table of text in three columns (chinese, english and chineseTraditional), keyed by an
 * integer id. Init parses a columnar JSON text, where row i comes from index i of each column
 * array, into a static list in load order and a static dictionary by id. Update merges a later
 * text of the same shape, editing known ids in place and appending new ones. Init must run before
 * Get(int) or Update, which both use the dictionary it creates.
 */
using System.Collections;
using System.Collections.Generic;


public class DBMorelanguage
{
	protected int mId;
	protected string mChinese;
	protected string mEnglish;
	protected string mChineseTraditional;
	public int id { get { return mId; } }
	public string chinese { get { return mChinese; } }
	public string english { get { return mEnglish; } }
	public string chineseTraditional { get { return mChineseTraditional; } }

	private static List<DBMorelanguage> mList;
	private static Dictionary<int, DBMorelanguage> mDict;
	public static List<DBMorelanguage> Get() { return mList; }
	public static DBMorelanguage Get(int id)
	{
		// Returns null for an unknown id rather than throwing, so callers must handle a missing
		// row themselves.
		if (!mDict.ContainsKey(id)) return null;
		return mDict[id];
	}
	public static void Init(string json)
	{
		mList = new List<DBMorelanguage>();
		mDict = new Dictionary<int, DBMorelanguage>();
		Hashtable ht = (Hashtable)Spark.JSON.Parse(json);
		int count = (int)ht["count"];
		Hashtable data = (Hashtable)ht["data"];
		ArrayList ardata_id = (ArrayList)data["id"];
		ArrayList ardata_chinese = (ArrayList)data["chinese"];
		ArrayList ardata_english = (ArrayList)data["english"];
		ArrayList ardata_chineseTraditional = (ArrayList)data["chineseTraditional"];
		for (int i = 0; i < count; ++i)
		{
			DBMorelanguage obj = new DBMorelanguage();
			obj.mId = (int)ardata_id[i];
			obj.mChinese = (string)ardata_chinese[i];
			obj.mEnglish = (string)ardata_english[i];
			// A null cell stays null here; the cast does not turn it into an empty string.
			obj.mChineseTraditional = (string)ardata_chineseTraditional[i];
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
		ArrayList ardata_chinese = (ArrayList)data["chinese"];
		ArrayList ardata_english = (ArrayList)data["english"];
		ArrayList ardata_chineseTraditional = (ArrayList)data["chineseTraditional"];
		for (int i = 0; i < count; ++i)
		{
			DBMorelanguage obj = DBMorelanguage.Get((int)ardata_id[i]);
			bool isNew = (obj == null);
			if (obj == null)
				obj = new DBMorelanguage();
			obj.mId = (int)ardata_id[i];
			obj.mChinese = (string)ardata_chinese[i];
			obj.mEnglish = (string)ardata_english[i];
			obj.mChineseTraditional = (string)ardata_chineseTraditional[i];
			if (isNew)
				mList.Add(obj);
			mDict[obj.mId] = obj;
		}
	}
}
