/*
 * Holds records, exposed through getters only, built from a JSON table whose "data" object keeps
 * one parallel array per field: row i takes element i of each array, for "count" rows. Init
 * rebuilds a shared static list in input order and an id-keyed dictionary, and Update merges more
 * rows into both. Init must run first, as Get(int) and Update read the dictionary that only Init
 * creates.
 */
using System.Collections;
using System.Collections.Generic;

public class DBNovice
{
	protected int mId;

	public int id {
		get { return mId; }
	}

	protected string mName;

	public string name {
		get { return mName; }
	}

	protected string mOperation;

	public string operation {
		get { return mOperation; }
	}

	protected string mTheText;

	public string theText {
		get { return mTheText; }
	}

	protected string mInstru;

	public string instru {
		get { return mInstru; }
	}

	protected string mMandatory;

	public string mandatory {
		get { return mMandatory; }
	}

	/// <summary>
	/// Both collections hold the same record objects. If Init meets a repeated id, the list keeps
	/// both rows while the dictionary keeps the later one, so Get() and Get(int) can then disagree.
	/// </summary>
	private static List<DBNovice> mList;
	private static Dictionary<int, DBNovice> mDict;

	public static List<DBNovice> Get ()
	{
		return mList;
	}

	public static DBNovice Get (int id)
	{
		if (!mDict.ContainsKey (id)) {
			return null;
		}
		return mDict [id];
	}

	public static void Init (string json)
	{
		mList = new List<DBNovice> ();
		mDict = new Dictionary<int, DBNovice> ();

		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_name = (ArrayList)_htData ["name"];
		ArrayList _arr_operation = (ArrayList)_htData ["operation"];
		ArrayList _arr_theText = (ArrayList)_htData ["theText"];
		ArrayList _arr_instru = (ArrayList)_htData ["instru"];
		ArrayList _arr_mandatory = (ArrayList)_htData ["mandatory"];

		for (int i = 0; i < count; ++i) {
			DBNovice data = new DBNovice ();
			data.mId = (int)_arr_id [i];
			data.mName = (string)_arr_name [i];
			data.mOperation = (string)_arr_operation [i];
			data.mTheText = (string)_arr_theText [i];
			data.mInstru = (string)_arr_instru [i];
			data.mMandatory = (string)_arr_mandatory [i];
			mList.Add (data);
			mDict [data.mId] = data;
		}
	}

	/// <summary>
	/// A known id is overwritten in place, so references callers already hold see the new values
	/// and the record keeps its list position. An unknown id is appended. Ids absent from the input
	/// are left as they were.
	/// </summary>
	public static void Update (string json)
	{
		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_name = (ArrayList)_htData ["name"];
		ArrayList _arr_operation = (ArrayList)_htData ["operation"];
		ArrayList _arr_theText = (ArrayList)_htData ["theText"];
		ArrayList _arr_instru = (ArrayList)_htData ["instru"];
		ArrayList _arr_mandatory = (ArrayList)_htData ["mandatory"];

		for (int i = 0; i < count; ++i) {
			DBNovice data = Get ((int)_arr_id [i]);
			bool isNew = false;
			if (data == null) {
				isNew = true;
				data = new DBNovice ();
			}
			data.mId = (int)_arr_id [i];
			data.mName = (string)_arr_name [i];
			data.mOperation = (string)_arr_operation [i];
			data.mTheText = (string)_arr_theText [i];
			data.mInstru = (string)_arr_instru [i];
			data.mMandatory = (string)_arr_mandatory [i];
			if (isNew) {
				mList.Add (data);
			}
			mDict [data.mId] = data;
		}
	}
}
