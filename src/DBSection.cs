/*
 * Loads per-id records with many integer and string fields plus flat and nested integer lists,
 * from a JSON table that stores each field as a parallel array indexed by row. Init resets a
 * shared static list and id dictionary and fills them in input order; Update overwrites matching
 * records in place and appends new ones. List-valued fields arrive as one array per row, and two
 * of them as arrays of arrays, which the loaders copy element by element into fresh List<int>
 * objects. Init must precede Get(int) and Update, since both read the dictionary.
 */
using System.Collections;
using System.Collections.Generic;

public class DBSection
{
	protected int mId;

	public int id {
		get { return mId; }
	}

	protected string mName;

	public string name {
		get { return mName; }
	}

	protected int mChapterId;

	public int chapterId {
		get { return mChapterId; }
	}

	protected int mPosition;

	public int position {
		get { return mPosition; }
	}

	protected string mIcon;

	public string icon {
		get { return mIcon; }
	}

	protected int mType;

	public int type {
		get { return mType; }
	}

	protected int mStar;

	public int star {
		get { return mStar; }
	}

	protected string mDescription;

	public string description {
		get { return mDescription; }
	}

	/// <summary>
	/// Built fresh from the row's awards array on every Init or Update, and the getter hands out
	/// this live list. A caller's edits to it persist until the next Update of that id.
	/// </summary>
	protected List<int> mAwards;

	public List<int> awards {
		get { return mAwards; }
	}

	protected List<int> mBattleFieldSize;

	public List<int> battleFieldSize {
		get { return mBattleFieldSize; }
	}

	protected int mPreSectionId;

	public int preSectionId {
		get { return mPreSectionId; }
	}

	protected int mOpenLevel;

	public int openLevel {
		get { return mOpenLevel; }
	}

	protected int mModUpTimes;

	public int modUpTimes {
		get { return mModUpTimes; }
	}

	protected int mEnergy;

	public int energy {
		get { return mEnergy; }
	}

	protected int mRoundCount;

	public int roundCount {
		get { return mRoundCount; }
	}

	protected int mCoin;

	public int coin {
		get { return mCoin; }
	}

	protected int mExp;

	public int exp {
		get { return mExp; }
	}

	protected int mHeroExp;

	public int heroExp {
		get { return mHeroExp; }
	}

	protected int mSoldierExp;

	public int soldierExp {
		get { return mSoldierExp; }
	}

	protected int mEnergyCostWhenLost;

	public int energyCostWhenLost {
		get { return mEnergyCostWhenLost; }
	}

	protected int mSceneStrategyId;

	public int sceneStrategyId {
		get { return mSceneStrategyId; }
	}

	protected List<int> mMonsterGroupIds;

	public List<int> monsterGroupIds {
		get { return mMonsterGroupIds; }
	}

	/// <summary>
	/// A list of inner lists, one per inner JSON array. For input [[1,2],[3]] it holds two lists,
	/// {1,2} and {3}, and an empty outer array gives an empty list.
	/// </summary>
	protected List<List<int>> mFirstStoryIds;

	public List<List<int>> firstStoryIds {
		get { return mFirstStoryIds; }
	}

	/// <summary>
	/// Shaped like mFirstStoryIds and built by the same two-level copy.
	/// </summary>
	protected List<List<int>> mNormalStoryIds;

	public List<List<int>> normalStoryIds {
		get { return mNormalStoryIds; }
	}

	protected int mRecommendedCombat;

	public int recommendedCombat {
		get { return mRecommendedCombat; }
	}

	protected string mModel;

	public string model {
		get { return mModel; }
	}

	protected int mIsjiaru;

	public int isjiaru {
		get { return mIsjiaru; }
	}

	/// <summary>
	/// Record objects are shared between the list and the dictionary, so mutating a record found
	/// through Get(int) also changes it in Get()'s list.
	/// </summary>
	private static List<DBSection> mList;
	private static Dictionary<int, DBSection> mDict;

	public static List<DBSection> Get ()
	{
		return mList;
	}

	/// <summary>
	/// Uses ContainsKey and then the indexer. An absent id returns null rather than throwing.
	/// </summary>
	public static DBSection Get (int id)
	{
		if (!mDict.ContainsKey (id)) {
			return null;
		}
		return mDict [id];
	}

	/// <summary>
	/// Replaces the collections up front, so a failure in parsing or in any row leaves them holding
	/// only the rows fully built before it.
	/// </summary>
	public static void Init (string json)
	{
		mList = new List<DBSection> ();
		mDict = new Dictionary<int, DBSection> ();

		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		// The row count comes from "count", not from the arrays, so each field array below must
		// have at least that many entries or indexing throws. A column missing from the Hashtable
		// yields a null array and fails only when its first element is read.
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_name = (ArrayList)_htData ["name"];
		ArrayList _arr_chapterId = (ArrayList)_htData ["chapterId"];
		ArrayList _arr_position = (ArrayList)_htData ["position"];
		ArrayList _arr_icon = (ArrayList)_htData ["icon"];
		ArrayList _arr_type = (ArrayList)_htData ["type"];
		ArrayList _arr_star = (ArrayList)_htData ["star"];
		ArrayList _arr_description = (ArrayList)_htData ["description"];
		ArrayList _arr_awards = (ArrayList)_htData ["awards"];
		ArrayList _arr_battleFieldSize = (ArrayList)_htData ["battleFieldSize"];
		ArrayList _arr_preSectionId = (ArrayList)_htData ["preSectionId"];
		ArrayList _arr_openLevel = (ArrayList)_htData ["openLevel"];
		ArrayList _arr_modUpTimes = (ArrayList)_htData ["modUpTimes"];
		ArrayList _arr_energy = (ArrayList)_htData ["energy"];
		ArrayList _arr_roundCount = (ArrayList)_htData ["roundCount"];
		ArrayList _arr_coin = (ArrayList)_htData ["coin"];
		ArrayList _arr_exp = (ArrayList)_htData ["exp"];
		ArrayList _arr_heroExp = (ArrayList)_htData ["heroExp"];
		ArrayList _arr_soldierExp = (ArrayList)_htData ["soldierExp"];
		ArrayList _arr_energyCostWhenLost = (ArrayList)_htData ["energyCostWhenLost"];
		ArrayList _arr_sceneStrategyId = (ArrayList)_htData ["sceneStrategyId"];
		ArrayList _arr_monsterGroupIds = (ArrayList)_htData ["monsterGroupIds"];
		ArrayList _arr_firstStoryIds = (ArrayList)_htData ["firstStoryIds"];
		ArrayList _arr_normalStoryIds = (ArrayList)_htData ["normalStoryIds"];
		ArrayList _arr_recommendedCombat = (ArrayList)_htData ["recommendedCombat"];
		ArrayList _arr_model = (ArrayList)_htData ["model"];
		ArrayList _arr_isjiaru = (ArrayList)_htData ["isjiaru"];

		// With count 0 the loop never runs, so no column is read and missing or mistyped columns
		// go unnoticed. Init then leaves both collections empty.
		for (int i = 0; i < count; ++i) {
			DBSection data = new DBSection ();
			data.mId = (int)_arr_id [i];
			data.mName = (string)_arr_name [i];
			data.mChapterId = (int)_arr_chapterId [i];
			data.mPosition = (int)_arr_position [i];
			data.mIcon = (string)_arr_icon [i];
			data.mType = (int)_arr_type [i];
			data.mStar = (int)_arr_star [i];
			data.mDescription = (string)_arr_description [i];
			// Each row's awards entry must itself be an array, possibly empty, because a null
			// entry makes the Count read throw. The chained assignment attaches the new list to
			// the record before it is filled.
			ArrayList _arr_awards_sub = (ArrayList)_arr_awards [i];
			List<int> _new_awards = data.mAwards = new List<int> ();
			for (int j = 0, arr_count = _arr_awards_sub.Count; j < arr_count; ++j) {
				_new_awards.Add ((int)_arr_awards_sub [j]);
			}
			// Copied the same way as awards. No length is enforced, so any number of ints per row
			// is accepted.
			ArrayList _arr_battleFieldSize_sub = (ArrayList)_arr_battleFieldSize [i];
			List<int> _new_battleFieldSize = data.mBattleFieldSize = new List<int> ();
			for (int j = 0, arr_count = _arr_battleFieldSize_sub.Count; j < arr_count; ++j) {
				_new_battleFieldSize.Add ((int)_arr_battleFieldSize_sub [j]);
			}
			data.mPreSectionId = (int)_arr_preSectionId [i];
			data.mOpenLevel = (int)_arr_openLevel [i];
			data.mModUpTimes = (int)_arr_modUpTimes [i];
			data.mEnergy = (int)_arr_energy [i];
			data.mRoundCount = (int)_arr_roundCount [i];
			data.mCoin = (int)_arr_coin [i];
			data.mExp = (int)_arr_exp [i];
			data.mHeroExp = (int)_arr_heroExp [i];
			data.mSoldierExp = (int)_arr_soldierExp [i];
			data.mEnergyCostWhenLost = (int)_arr_energyCostWhenLost [i];
			data.mSceneStrategyId = (int)_arr_sceneStrategyId [i];
			// Element order from the JSON array is kept, so [7,3,7] becomes {7,3,7} with the
			// duplicate retained.
			ArrayList _arr_monsterGroupIds_sub = (ArrayList)_arr_monsterGroupIds [i];
			List<int> _new_monsterGroupIds = data.mMonsterGroupIds = new List<int> ();
			for (int j = 0, arr_count = _arr_monsterGroupIds_sub.Count; j < arr_count; ++j) {
				_new_monsterGroupIds.Add ((int)_arr_monsterGroupIds_sub [j]);
			}
			// Two-level copy: j walks the row's outer array and k walks each inner array. The
			// inner list is added to the outer before it is filled, which gives the same result as
			// adding it afterwards.
			ArrayList _arr_firstStoryIds_sub = (ArrayList)_arr_firstStoryIds [i];
			List<List<int>> _new_firstStoryIds = data.mFirstStoryIds = new List<List<int>> ();
			for (int j = 0, arr_count = _arr_firstStoryIds_sub.Count; j < arr_count; ++j) {
				ArrayList _arr_firstStoryIds_sub_sub = (ArrayList)_arr_firstStoryIds_sub [j];
				List<int> _lst = new List<int> ();
				_new_firstStoryIds.Add (_lst);
				for (int k = 0, arr_count1 = _arr_firstStoryIds_sub_sub.Count; k < arr_count1; ++k) {
					_lst.Add ((int)_arr_firstStoryIds_sub_sub [k]);
				}
			}
			ArrayList _arr_normalStoryIds_sub = (ArrayList)_arr_normalStoryIds [i];
			List<List<int>> _new_normalStoryIds = data.mNormalStoryIds = new List<List<int>> ();
			for (int j = 0, arr_count = _arr_normalStoryIds_sub.Count; j < arr_count; ++j) {
				ArrayList _arr_normalStoryIds_sub_sub = (ArrayList)_arr_normalStoryIds_sub [j];
				List<int> _lst = new List<int> ();
				_new_normalStoryIds.Add (_lst);
				for (int k = 0, arr_count1 = _arr_normalStoryIds_sub_sub.Count; k < arr_count1; ++k) {
					_lst.Add ((int)_arr_normalStoryIds_sub_sub [k]);
				}
			}
			// If a cast from here on throws, this record was already partly filled but is not yet
			// in the list or dictionary, so it is dropped.
			data.mRecommendedCombat = (int)_arr_recommendedCombat [i];
			data.mModel = (string)_arr_model [i];
			data.mIsjiaru = (int)_arr_isjiaru [i];
			// A repeated id within one Init adds a second list entry while the dictionary keeps
			// the later record. For example, ids [4,4] give Get().Count 2, and Get(4) returns the
			// second row.
			mList.Add (data);
			mDict [data.mId] = data;
		}
	}

	/// <summary>
	/// Unlike Init, keeps the existing collections, so Init must have run. Rows with a new id are
	/// appended, and ids not mentioned keep their previous values.
	/// </summary>
	public static void Update (string json)
	{
		Hashtable _ht = (Hashtable)Spark.JSON.Parse (json);
		int count = (int)_ht ["count"];
		Hashtable _htData = (Hashtable)_ht ["data"];
		ArrayList _arr_id = (ArrayList)_htData ["id"];
		ArrayList _arr_name = (ArrayList)_htData ["name"];
		ArrayList _arr_chapterId = (ArrayList)_htData ["chapterId"];
		ArrayList _arr_position = (ArrayList)_htData ["position"];
		ArrayList _arr_icon = (ArrayList)_htData ["icon"];
		ArrayList _arr_type = (ArrayList)_htData ["type"];
		ArrayList _arr_star = (ArrayList)_htData ["star"];
		ArrayList _arr_description = (ArrayList)_htData ["description"];
		ArrayList _arr_awards = (ArrayList)_htData ["awards"];
		ArrayList _arr_battleFieldSize = (ArrayList)_htData ["battleFieldSize"];
		ArrayList _arr_preSectionId = (ArrayList)_htData ["preSectionId"];
		ArrayList _arr_openLevel = (ArrayList)_htData ["openLevel"];
		ArrayList _arr_modUpTimes = (ArrayList)_htData ["modUpTimes"];
		ArrayList _arr_energy = (ArrayList)_htData ["energy"];
		ArrayList _arr_roundCount = (ArrayList)_htData ["roundCount"];
		ArrayList _arr_coin = (ArrayList)_htData ["coin"];
		ArrayList _arr_exp = (ArrayList)_htData ["exp"];
		ArrayList _arr_heroExp = (ArrayList)_htData ["heroExp"];
		ArrayList _arr_soldierExp = (ArrayList)_htData ["soldierExp"];
		ArrayList _arr_energyCostWhenLost = (ArrayList)_htData ["energyCostWhenLost"];
		ArrayList _arr_sceneStrategyId = (ArrayList)_htData ["sceneStrategyId"];
		ArrayList _arr_monsterGroupIds = (ArrayList)_htData ["monsterGroupIds"];
		ArrayList _arr_firstStoryIds = (ArrayList)_htData ["firstStoryIds"];
		ArrayList _arr_normalStoryIds = (ArrayList)_htData ["normalStoryIds"];
		ArrayList _arr_recommendedCombat = (ArrayList)_htData ["recommendedCombat"];
		ArrayList _arr_model = (ArrayList)_htData ["model"];
		ArrayList _arr_isjiaru = (ArrayList)_htData ["isjiaru"];

		for (int i = 0; i < count; ++i) {
			// Existing records are reused so that references held elsewhere see the updated
			// fields. A repeated id inside one Update is written twice and listed once, with the
			// later row winning.
			DBSection data = Get ((int)_arr_id [i]);
			bool isNew = false;
			if (data == null) {
				isNew = true;
				data = new DBSection ();
			}
			// For an existing record these assignments change it field by field. An exception on a
			// later field leaves that record partly updated, with its earlier fields already
			// holding new values.
			data.mId = (int)_arr_id [i];
			data.mName = (string)_arr_name [i];
			data.mChapterId = (int)_arr_chapterId [i];
			data.mPosition = (int)_arr_position [i];
			data.mIcon = (string)_arr_icon [i];
			data.mType = (int)_arr_type [i];
			data.mStar = (int)_arr_star [i];
			data.mDescription = (string)_arr_description [i];
			// Each list field gets a new List rather than being cleared, so a caller still holding
			// the old awards list from before this Update keeps the old contents.
			ArrayList _arr_awards_sub = (ArrayList)_arr_awards [i];
			List<int> _new_awards = data.mAwards = new List<int> ();
			for (int j = 0, arr_count = _arr_awards_sub.Count; j < arr_count; ++j) {
				_new_awards.Add ((int)_arr_awards_sub [j]);
			}
			ArrayList _arr_battleFieldSize_sub = (ArrayList)_arr_battleFieldSize [i];
			List<int> _new_battleFieldSize = data.mBattleFieldSize = new List<int> ();
			for (int j = 0, arr_count = _arr_battleFieldSize_sub.Count; j < arr_count; ++j) {
				_new_battleFieldSize.Add ((int)_arr_battleFieldSize_sub [j]);
			}
			data.mPreSectionId = (int)_arr_preSectionId [i];
			data.mOpenLevel = (int)_arr_openLevel [i];
			data.mModUpTimes = (int)_arr_modUpTimes [i];
			data.mEnergy = (int)_arr_energy [i];
			data.mRoundCount = (int)_arr_roundCount [i];
			data.mCoin = (int)_arr_coin [i];
			data.mExp = (int)_arr_exp [i];
			data.mHeroExp = (int)_arr_heroExp [i];
			data.mSoldierExp = (int)_arr_soldierExp [i];
			data.mEnergyCostWhenLost = (int)_arr_energyCostWhenLost [i];
			data.mSceneStrategyId = (int)_arr_sceneStrategyId [i];
			ArrayList _arr_monsterGroupIds_sub = (ArrayList)_arr_monsterGroupIds [i];
			List<int> _new_monsterGroupIds = data.mMonsterGroupIds = new List<int> ();
			for (int j = 0, arr_count = _arr_monsterGroupIds_sub.Count; j < arr_count; ++j) {
				_new_monsterGroupIds.Add ((int)_arr_monsterGroupIds_sub [j]);
			}
			// Story lists are rebuilt whole. An update row with [[5]] replaces a previous
			// [[1,2],[3]] entirely, with no merging of inner lists.
			ArrayList _arr_firstStoryIds_sub = (ArrayList)_arr_firstStoryIds [i];
			List<List<int>> _new_firstStoryIds = data.mFirstStoryIds = new List<List<int>> ();
			for (int j = 0, arr_count = _arr_firstStoryIds_sub.Count; j < arr_count; ++j) {
				ArrayList _arr_firstStoryIds_sub_sub = (ArrayList)_arr_firstStoryIds_sub [j];
				List<int> _lst = new List<int> ();
				_new_firstStoryIds.Add (_lst);
				for (int k = 0, arr_count1 = _arr_firstStoryIds_sub_sub.Count; k < arr_count1; ++k) {
					_lst.Add ((int)_arr_firstStoryIds_sub_sub [k]);
				}
			}
			ArrayList _arr_normalStoryIds_sub = (ArrayList)_arr_normalStoryIds [i];
			List<List<int>> _new_normalStoryIds = data.mNormalStoryIds = new List<List<int>> ();
			for (int j = 0, arr_count = _arr_normalStoryIds_sub.Count; j < arr_count; ++j) {
				ArrayList _arr_normalStoryIds_sub_sub = (ArrayList)_arr_normalStoryIds_sub [j];
				List<int> _lst = new List<int> ();
				_new_normalStoryIds.Add (_lst);
				for (int k = 0, arr_count1 = _arr_normalStoryIds_sub_sub.Count; k < arr_count1; ++k) {
					_lst.Add ((int)_arr_normalStoryIds_sub_sub [k]);
				}
			}
			data.mRecommendedCombat = (int)_arr_recommendedCombat [i];
			data.mModel = (string)_arr_model [i];
			data.mIsjiaru = (int)_arr_isjiaru [i];
			// Only records created in this call are appended, so a record's position in Get() is
			// fixed by when its id first appeared.
			if (isNew) {
				mList.Add (data);
			}
			mDict [data.mId] = data;
		}
	}
}
