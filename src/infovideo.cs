/*
 * Holds a static table of rows with an id and function, videocncode and encodeid strings, read
 * from JSON that keeps each column as an array under data. Init builds new collections from
 * scratch. Update later overwrites or appends rows by id without removing any. Get gives the
 * ordered list or the row for one id, which is null if that id is absent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;





/// <summary>
/// 
/// infovideo
/// 
/// </summary>

public class  infovideo {


	protected int mId;
	protected string mFunction;
	protected string mVideocncode;
	protected string mEncodeid;

	static List<infovideo> mList;
	static Dictionary<int, infovideo> mDict;


	public int id {
		get { return mId; }
	}
	public string function {
		get { return mFunction; }
	}
	public string videocncode {
		get { return mVideocncode; }
	}
	public string encodeid {
		get { return mEncodeid; }
	}
		
	public static List<infovideo> Get() {
		return mList;
	}

	public static infovideo Get(int id) {
		if (!mDict.ContainsKey(id)) {
			return null;
		}
		return mDict[id];
	}

	public static void Init(string json) {
		mList = new List<infovideo>() ;
		mDict = new Dictionary<int, infovideo>();
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		// count, not the array lengths, controls the loop. Extra array elements are ignored, and
		// shorter arrays make indexing throw.
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_function = (ArrayList) data["function"];
		ArrayList id_videocncode = (ArrayList) data["videocncode"];
		ArrayList id_encodeid = (ArrayList) data["encodeid"];

		for (int i = 0; i < count; i++) {
			infovideo item = new infovideo();
			item.mId = (int)id_id[i];
			item.mFunction = (string)id_function[i];
			item.mVideocncode = (string)id_videocncode[i];
			item.mEncodeid = (string)id_encodeid[i];

			mList.Add(item);
			mDict[item.mId] = item;
		}
	}

	public static void Update(string json) {
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_function = (ArrayList) data["function"];
		ArrayList id_videocncode = (ArrayList) data["videocncode"];
		ArrayList id_encodeid = (ArrayList) data["encodeid"];

		for (int i = 0; i < count; i++) {
			// Reusing the existing object keeps references from earlier Get calls valid and
			// current. Only ids not seen before are appended, so the list never holds two entries
			// for an id added here.
			infovideo item = Get((int)id_id[i]);
			bool add = false;
			if (item == null) {
				item = new infovideo();
				add = true;

			}
			item.mId = (int)id_id[i];
			item.mFunction = (string)id_function[i];
			item.mVideocncode = (string)id_videocncode[i];
			item.mEncodeid = (string)id_encodeid[i];

			if (add) mList.Add(item);
			mDict[item.mId] = item;
		}
	}
}
