/*
 * Caches records of icon names and integer values keyed by id, parsed from a JSON table that
 * stores each field as its own array, with row i made from element i of every array. Init discards
 * any earlier cache and rebuilds the shared list and dictionary, and Update then patches them row
 * by row. Readers use Get() for all rows in load order or Get(int) for one.
 */
using System.Collections;
using System.Collections.Generic;

public class DBPadbead
{
	protected int mId;

	public int id {
		get { return mId; }
	}

	protected string mIcon;

	public string icon {
		get { return mIcon; }
	}

	protected int mHeroid;

	public int heroid {
		get { return mHeroid; }
	}

	protected int mEnergy;

	public int energy {
		get { return mEnergy; }
	}

	protected int mHeal;

	public int heal {
		get { return mHeal; }
	}

	protected int mCount;

	public int count {
		get { return mCount; }
	}

	protected string mTypeicon;

	public string typeicon {
		get { return mTypeicon; }
	}

	protected string mBustIcon;

	public string bustIcon {
		get { return mBustIcon; }
	}

	protected string mHeadType;

	public string headType {
		get { return mHeadType; }
	}

	private static List<DBPadbead> mList;
	private static Dictionary<int, DBPadbead> mDict;

	public static List<DBPadbead> Get ()
	{
		return mList;
	}

	public static DBPadbead Get (int id)
	{
		if (!mDict.ContainsKey (id)) {
			return null;
		}
		return mDict [id];
	}

	public static void Init (string json)
	{
		mList = new List<DBPadbead> ();
		mDict = new Dictionary<int, DBPadbead> ();

		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_icon = (ArrayList)_htData ["icon"];
		ArrayList _arr_heroid = (ArrayList)_htData ["heroid"];
		ArrayList _arr_energy = (ArrayList)_htData ["energy"];
		ArrayList _arr_heal = (ArrayList)_htData ["heal"];
		// This "count" is a per-row field array, distinct from the top-level "count" above that
		// sets how many rows are read. Each row's value from it lands in mCount.
		ArrayList _arr_count = (ArrayList)_htData ["count"];
		ArrayList _arr_typeicon = (ArrayList)_htData ["typeicon"];
		ArrayList _arr_bustIcon = (ArrayList)_htData ["bustIcon"];
		ArrayList _arr_headType = (ArrayList)_htData ["headType"];

		for (int i = 0; i < count; ++i) {
			DBPadbead data = new DBPadbead ();
			// Every cast here unboxes or converts exactly. A number stored as any type other than
			// a boxed int, or a non-string value in a string column, throws InvalidCastException,
			// while a null in a string column becomes a null string.
			data.mId = (int)_arr_id [i];
			data.mIcon = (string)_arr_icon [i];
			data.mHeroid = (int)_arr_heroid [i];
			data.mEnergy = (int)_arr_energy [i];
			data.mHeal = (int)_arr_heal [i];
			data.mCount = (int)_arr_count [i];
			data.mTypeicon = (string)_arr_typeicon [i];
			data.mBustIcon = (string)_arr_bustIcon [i];
			data.mHeadType = (string)_arr_headType [i];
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
		ArrayList _arr_icon = (ArrayList)_htData ["icon"];
		ArrayList _arr_heroid = (ArrayList)_htData ["heroid"];
		ArrayList _arr_energy = (ArrayList)_htData ["energy"];
		ArrayList _arr_heal = (ArrayList)_htData ["heal"];
		ArrayList _arr_count = (ArrayList)_htData ["count"];
		ArrayList _arr_typeicon = (ArrayList)_htData ["typeicon"];
		ArrayList _arr_bustIcon = (ArrayList)_htData ["bustIcon"];
		ArrayList _arr_headType = (ArrayList)_htData ["headType"];

		for (int i = 0; i < count; ++i) {
			// Looks the id up first so that an existing record is mutated rather than replaced. A
			// second row with the same id in one Update finds the record created by the first and
			// overwrites it without adding it to the list again.
			DBPadbead data = Get ((int)_arr_id [i]);
			bool isNew = false;
			if (data == null) {
				isNew = true;
				data = new DBPadbead ();
			}
			data.mId = (int)_arr_id [i];
			data.mIcon = (string)_arr_icon [i];
			data.mHeroid = (int)_arr_heroid [i];
			data.mEnergy = (int)_arr_energy [i];
			data.mHeal = (int)_arr_heal [i];
			data.mCount = (int)_arr_count [i];
			data.mTypeicon = (string)_arr_typeicon [i];
			data.mBustIcon = (string)_arr_bustIcon [i];
			data.mHeadType = (string)_arr_headType [i];
			if (isNew) {
				mList.Add (data);
			}
			mDict [data.mId] = data;
		}
	}
}
