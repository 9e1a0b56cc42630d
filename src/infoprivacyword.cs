/*
 * Holds a static table of rows with an id and prompt, diet and theUser strings, built from JSON
 * whose data object holds one array per field. Init replaces the whole table and Update merges by
 * id into it afterwards. The Get overloads return either the ordered list or a single row, with
 * null for an unknown id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;





/// <summary>
/// 
/// 隐私文本信息
/// 
/// </summary>

public class  infoprivacyword {


	protected int mId;
	protected string mPrompt;
	protected string mDiet;
	protected string mTheUser;

	static List<infoprivacyword> mList;
	static Dictionary<int, infoprivacyword> mDict;


	public int id {
		get { return mId; }
	}
	public string prompt {
		get { return mPrompt; }
	}
	public string diet {
		get { return mDiet; }
	}
	public string theUser {
		get { return mTheUser; }
	}
		
	public static List<infoprivacyword> Get() {
		return mList;
	}

	public static infoprivacyword Get(int id) {
		if (!mDict.ContainsKey(id)) {
			return null;
		}
		return mDict[id];
	}

	/// <summary>
	/// Calling Init again drops the previous list and dictionary, so rows that callers fetched
	/// before no longer belong to the table.
	/// </summary>
	public static void Init(string json) {
		mList = new List<infoprivacyword>() ;
		mDict = new Dictionary<int, infoprivacyword>();
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_prompt = (ArrayList) data["prompt"];
		ArrayList id_diet = (ArrayList) data["diet"];
		ArrayList id_theUser = (ArrayList) data["theUser"];

		for (int i = 0; i < count; i++) {
			infoprivacyword item = new infoprivacyword();
			item.mId = (int)id_id[i];
			item.mPrompt = (string)id_prompt[i];
			item.mDiet = (string)id_diet[i];
			item.mTheUser = (string)id_theUser[i];

			mList.Add(item);
			mDict[item.mId] = item;
		}
	}

	public static void Update(string json) {
		Hashtable jd = (Hashtable) Spark.JSON.Parse(json);
		int count = (int)jd["count"];
		Hashtable data = (Hashtable) jd["data"];
		ArrayList id_id = (ArrayList) data["id"];
		ArrayList id_prompt = (ArrayList) data["prompt"];
		ArrayList id_diet = (ArrayList) data["diet"];
		ArrayList id_theUser = (ArrayList) data["theUser"];

		for (int i = 0; i < count; i++) {
			// Matching ids keep their object and get new text, while new ids are added at the end
			// of the list. A repeated id within one Update just overwrites the same object twice.
			infoprivacyword item = Get((int)id_id[i]);
			bool add = false;
			if (item == null) {
				item = new infoprivacyword();
				add = true;

			}
			item.mId = (int)id_id[i];
			item.mPrompt = (string)id_prompt[i];
			item.mDiet = (string)id_diet[i];
			item.mTheUser = (string)id_theUser[i];

			if (add) mList.Add(item);
			mDict[item.mId] = item;
		}
	}
}
