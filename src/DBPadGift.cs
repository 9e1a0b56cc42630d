/*
 * Loads id-keyed records, each a price id and an opening-time string, from a column-per-field JSON
 * table into a static list and dictionary. Init fills both and Update extends them, while Get()
 * and Get(int) read them back.
 */
using System.Collections;
using System.Collections.Generic;

public class DBPadGift
{
	protected int mId;

	public int id {
		get { return mId; }
	}

	protected int mPriceId;

	public int priceId {
		get { return mPriceId; }
	}

	protected string mOpenTime;

	public string openTime {
		get { return mOpenTime; }
	}

	private static List<DBPadGift> mList;
	private static Dictionary<int, DBPadGift> mDict;

	public static List<DBPadGift> Get ()
	{
		return mList;
	}

	public static DBPadGift Get (int id)
	{
		// Returns null for an unknown id rather than throwing, so callers must check before
		// reading fields.
		if (!mDict.ContainsKey (id)) {
			return null;
		}
		return mDict [id];
	}

	public static void Init (string json)
	{
		mList = new List<DBPadGift> ();
		mDict = new Dictionary<int, DBPadGift> ();

		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		// Unboxing to int needs "count" to be a boxed int. If it exceeds any field array's length,
		// the indexer throws partway and the rows read so far stay in the collections. Array
		// entries beyond count are ignored.
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_priceId = (ArrayList)_htData ["priceId"];
		ArrayList _arr_openTime = (ArrayList)_htData ["openTime"];

		for (int i = 0; i < count; ++i) {
			DBPadGift data = new DBPadGift ();
			data.mId = (int)_arr_id [i];
			data.mPriceId = (int)_arr_priceId [i];
			data.mOpenTime = (string)_arr_openTime [i];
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
		ArrayList _arr_priceId = (ArrayList)_htData ["priceId"];
		ArrayList _arr_openTime = (ArrayList)_htData ["openTime"];

		for (int i = 0; i < count; ++i) {
			DBPadGift data = Get ((int)_arr_id [i]);
			bool isNew = false;
			if (data == null) {
				isNew = true;
				data = new DBPadGift ();
			}
			data.mId = (int)_arr_id [i];
			data.mPriceId = (int)_arr_priceId [i];
			data.mOpenTime = (string)_arr_openTime [i];
			if (isNew) {
				mList.Add (data);
			}
			mDict [data.mId] = data;
		}
	}
}
