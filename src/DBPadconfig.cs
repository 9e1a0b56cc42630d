/*
 * Keeps key, values, desc, type and clasz strings per integer id, read from a JSON table whose
 * "data" object has one array per column. Init clears and refills a static list and id dictionary
 * that all instances share, and Update overwrites or appends rows in them afterwards. Nothing here
 * looks records up by key, only by id or by scanning Get().
 */
using System.Collections;
using System.Collections.Generic;

public class DBPadconfig
{
	protected int mId;

	public int id {
		get { return mId; }
	}

	protected string mKey;

	public string key {
		get { return mKey; }
	}

	protected string mValues;

	public string values {
		get { return mValues; }
	}

	protected string mDesc;

	public string desc {
		get { return mDesc; }
	}

	protected string mType;

	public string type {
		get { return mType; }
	}

	protected string mClasz;

	public string clasz {
		get { return mClasz; }
	}

	private static List<DBPadconfig> mList;
	private static Dictionary<int, DBPadconfig> mDict;

	public static List<DBPadconfig> Get ()
	{
		return mList;
	}

	/// <summary>
	/// Before Init has run, mDict is null and this call throws NullReferenceException. After Init,
	/// an absent id yields null.
	/// </summary>
	public static DBPadconfig Get (int id)
	{
		if (!mDict.ContainsKey (id)) {
			return null;
		}
		return mDict [id];
	}

	/// <summary>
	/// Reassigns both collections instead of clearing them, so a list a caller got from Get()
	/// before a second Init keeps the old rows.
	/// </summary>
	public static void Init (string json)
	{
		mList = new List<DBPadconfig> ();
		mDict = new Dictionary<int, DBPadconfig> ();

		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_key = (ArrayList)_htData ["key"];
		ArrayList _arr_values = (ArrayList)_htData ["values"];
		ArrayList _arr_desc = (ArrayList)_htData ["desc"];
		ArrayList _arr_type = (ArrayList)_htData ["type"];
		ArrayList _arr_clasz = (ArrayList)_htData ["clasz"];

		for (int i = 0; i < count; ++i) {
			DBPadconfig data = new DBPadconfig ();
			data.mId = (int)_arr_id [i];
			data.mKey = (string)_arr_key [i];
			data.mValues = (string)_arr_values [i];
			data.mDesc = (string)_arr_desc [i];
			data.mType = (string)_arr_type [i];
			data.mClasz = (string)_arr_clasz [i];
			mList.Add (data);
			mDict [data.mId] = data;
		}
	}

	public static void Update (string json)
	{
		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_key = (ArrayList)_htData ["key"];
		ArrayList _arr_values = (ArrayList)_htData ["values"];
		ArrayList _arr_desc = (ArrayList)_htData ["desc"];
		ArrayList _arr_type = (ArrayList)_htData ["type"];
		ArrayList _arr_clasz = (ArrayList)_htData ["clasz"];

		for (int i = 0; i < count; ++i) {
			DBPadconfig data = Get ((int)_arr_id [i]);
			bool isNew = false;
			if (data == null) {
				isNew = true;
				data = new DBPadconfig ();
			}
			data.mId = (int)_arr_id [i];
			data.mKey = (string)_arr_key [i];
			data.mValues = (string)_arr_values [i];
			data.mDesc = (string)_arr_desc [i];
			data.mType = (string)_arr_type [i];
			data.mClasz = (string)_arr_clasz [i];
			// Only new records go into the list. Known ones are already there at their original
			// index, and the dictionary assignment below stores the same object again for them.
			if (isNew) {
				mList.Add (data);
			}
			mDict [data.mId] = data;
		}
	}
}
