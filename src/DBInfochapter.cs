/// <summary>
/// Holds one row of a chapter table loaded from JSON and keeps every loaded row in a static list
/// and an id-keyed dictionary. Init parses a column-oriented payload, where "data" maps each column
/// name to an array and row i is the i-th entry of every array, and rebuilds both collections from
/// scratch. Update parses the same shape but merges it: rows whose id is already known are
/// overwritten in place, and new ids are appended. Init must run before Get(int) or Update, because
/// those read mDict and mList without creating them. Instances expose their values only through
/// read-only properties, so Init and Update are the only writers.
/// </summary>
public class DBInfochapter
{
	/// <summary>
	/// The fields are filled only by Init and Update, one per JSON column of the same name, and the
	/// properties below just return them unchanged.
	/// </summary>
	protected int mId;
	protected string mName;
	protected int mNameId;
	protected string mDesc;
	protected int mChapterDescId;
	protected string mBackground;
	protected int mLevel;
	protected int mDifficult;
	protected int mOpenType;
	protected int mOpenValue;
	protected int mNextchapterID;
	protected string mReward;
	protected int mChapterNum;
	protected int mBatch;
	protected string mEnemy1;
	protected string mEnemy2;
	protected string mEnemy3;
	protected string mEnemy1Pos;
	protected string mEnemy2Pos;
	protected string mEnemy3Pos;
	protected string mSoldiersId;
	protected string mSoldiersPos;
	protected string mClassPos;
	protected string mClassAngle;
	protected int mStrengthCost;
	protected int mMapType;
	protected string mListItemPos;
	protected string mScale;
	protected string mChapPic;
	protected string mName2;
	protected string mStar;
	protected string mStarWord1;
	protected string mStarWord2;
	protected string mStarWord3;

	public int id
	{
		get { return mId; }
	}

	public string name
	{
		get { return mName; }
	}

	public int nameId
	{
		get { return mNameId; }
	}

	public string desc
	{
		get { return mDesc; }
	}

	public int chapterDescId
	{
		get { return mChapterDescId; }
	}

	public string background
	{
		get { return mBackground; }
	}

	public int level
	{
		get { return mLevel; }
	}

	public int difficult
	{
		get { return mDifficult; }
	}

	public int openType
	{
		get { return mOpenType; }
	}

	public int openValue
	{
		get { return mOpenValue; }
	}

	public int nextchapterID
	{
		get { return mNextchapterID; }
	}

	public string reward
	{
		get { return mReward; }
	}

	public int chapterNum
	{
		get { return mChapterNum; }
	}

	public int batch
	{
		get { return mBatch; }
	}

	public string enemy1
	{
		get { return mEnemy1; }
	}

	public string enemy2
	{
		get { return mEnemy2; }
	}

	public string enemy3
	{
		get { return mEnemy3; }
	}

	public string enemy1Pos
	{
		get { return mEnemy1Pos; }
	}

	public string enemy2Pos
	{
		get { return mEnemy2Pos; }
	}

	public string enemy3Pos
	{
		get { return mEnemy3Pos; }
	}

	public string soldiersId
	{
		get { return mSoldiersId; }
	}

	public string soldiersPos
	{
		get { return mSoldiersPos; }
	}

	public string classPos
	{
		get { return mClassPos; }
	}

	public string classAngle
	{
		get { return mClassAngle; }
	}

	public int strengthCost
	{
		get { return mStrengthCost; }
	}

	public int mapType
	{
		get { return mMapType; }
	}

	public string listItemPos
	{
		get { return mListItemPos; }
	}

	public string scale
	{
		get { return mScale; }
	}

	public string chapPic
	{
		get { return mChapPic; }
	}

	public string name2
	{
		get { return mName2; }
	}

	public string star
	{
		get { return mStar; }
	}

	public string starWord1
	{
		get { return mStarWord1; }
	}

	public string starWord2
	{
		get { return mStarWord2; }
	}

	public string starWord3
	{
		get { return mStarWord3; }
	}

	/// <summary>
	/// Rows in payload order; Update appends new ids at the end and leaves existing rows at their
	/// original positions.
	/// </summary>
	private static System.Collections.Generic.List<DBInfochapter> mList;
	/// <summary>
	/// Same objects as mList, keyed by id; when ids repeat, the last row written for an id wins.
	/// </summary>
	private static System.Collections.Generic.Dictionary<int, DBInfochapter> mDict;

	/// <summary>
	/// Returns the live list itself, so a caller that adds or removes items changes the table for
	/// everyone, and a list fetched before a later Init keeps the old rows.
	/// </summary>
	public static System.Collections.Generic.List<DBInfochapter> Get()
	{
		return mList;
	}

	/// <summary>
	/// Returns null for an unknown id rather than throwing, which Update relies on to tell new rows
	/// from existing ones.
	/// </summary>
	public static DBInfochapter Get(int id)
	{
		if (!mDict.ContainsKey(id)) return null;
		return mDict[id];
	}

	public static void Init(string json)
	{
		// Fresh collections are created on every call, so a second Init discards all earlier rows
		// instead of merging; use Update to merge.
		mList = new System.Collections.Generic.List<DBInfochapter>();
		mDict = new System.Collections.Generic.Dictionary<int, DBInfochapter>();

		// The casts assume the parsed root is a Hashtable; any other shape throws
		// InvalidCastException before either collection is filled.
		System.Collections.Hashtable data = (System.Collections.Hashtable)Spark.JSON.Parse(json);

		// Unboxing with (int) only succeeds if the parser stored the number as a boxed Int32; a
		// long or double here would throw InvalidCastException, and the same holds for every int
		// column below.
		int count = (int)data["count"];
		// Column-oriented layout: each key below names one column, and every column array must
		// have at least count entries, or the indexing in the loop throws
		// ArgumentOutOfRangeException.
		System.Collections.Hashtable item = (System.Collections.Hashtable)data["data"];
		System.Collections.ArrayList mIdData = (System.Collections.ArrayList)item["id"];
		System.Collections.ArrayList mNameData = (System.Collections.ArrayList)item["name"];
		System.Collections.ArrayList mNameIdData = (System.Collections.ArrayList)item["nameId"];
		System.Collections.ArrayList mDescData = (System.Collections.ArrayList)item["desc"];
		System.Collections.ArrayList mChapterDescIdData = (System.Collections.ArrayList)item["chapterDescId"];
		System.Collections.ArrayList mBackgroundData = (System.Collections.ArrayList)item["background"];
		System.Collections.ArrayList mLevelData = (System.Collections.ArrayList)item["level"];
		System.Collections.ArrayList mDifficultData = (System.Collections.ArrayList)item["difficult"];
		System.Collections.ArrayList mOpenTypeData = (System.Collections.ArrayList)item["openType"];
		System.Collections.ArrayList mOpenValueData = (System.Collections.ArrayList)item["openValue"];
		System.Collections.ArrayList mNextchapterIDData = (System.Collections.ArrayList)item["nextchapterID"];
		System.Collections.ArrayList mRewardData = (System.Collections.ArrayList)item["reward"];
		System.Collections.ArrayList mChapterNumData = (System.Collections.ArrayList)item["chapterNum"];
		System.Collections.ArrayList mBatchData = (System.Collections.ArrayList)item["batch"];
		System.Collections.ArrayList mEnemy1Data = (System.Collections.ArrayList)item["enemy1"];
		System.Collections.ArrayList mEnemy2Data = (System.Collections.ArrayList)item["enemy2"];
		System.Collections.ArrayList mEnemy3Data = (System.Collections.ArrayList)item["enemy3"];
		System.Collections.ArrayList mEnemy1PosData = (System.Collections.ArrayList)item["enemy1Pos"];
		System.Collections.ArrayList mEnemy2PosData = (System.Collections.ArrayList)item["enemy2Pos"];
		System.Collections.ArrayList mEnemy3PosData = (System.Collections.ArrayList)item["enemy3Pos"];
		System.Collections.ArrayList mSoldiersIdData = (System.Collections.ArrayList)item["soldiersId"];
		System.Collections.ArrayList mSoldiersPosData = (System.Collections.ArrayList)item["soldiersPos"];
		System.Collections.ArrayList mClassPosData = (System.Collections.ArrayList)item["classPos"];
		System.Collections.ArrayList mClassAngleData = (System.Collections.ArrayList)item["classAngle"];
		System.Collections.ArrayList mStrengthCostData = (System.Collections.ArrayList)item["strengthCost"];
		System.Collections.ArrayList mMapTypeData = (System.Collections.ArrayList)item["mapType"];
		System.Collections.ArrayList mListItemPosData = (System.Collections.ArrayList)item["listItemPos"];
		System.Collections.ArrayList mScaleData = (System.Collections.ArrayList)item["scale"];
		System.Collections.ArrayList mChapPicData = (System.Collections.ArrayList)item["chapPic"];
		System.Collections.ArrayList mName2Data = (System.Collections.ArrayList)item["name2"];
		System.Collections.ArrayList mStarData = (System.Collections.ArrayList)item["star"];
		System.Collections.ArrayList mStarWord1Data = (System.Collections.ArrayList)item["starWord1"];
		System.Collections.ArrayList mStarWord2Data = (System.Collections.ArrayList)item["starWord2"];
		System.Collections.ArrayList mStarWord3Data = (System.Collections.ArrayList)item["starWord3"];

		// The loop runs count times, not over an array's length. For example, count 2 with an id
		// column of [10, 11] builds two rows whose other values come from index 0 and index 1 of
		// each column.
		for (int i = 0; i < count; i++)
		{
			// Every row is a new instance here because Init has just cleared both collections.
			DBInfochapter db = new DBInfochapter();
			db.mId = (int)mIdData[i];
			db.mName = (string)mNameData[i];
			db.mNameId = (int)mNameIdData[i];
			db.mDesc = (string)mDescData[i];
			db.mChapterDescId = (int)mChapterDescIdData[i];
			db.mBackground = (string)mBackgroundData[i];
			db.mLevel = (int)mLevelData[i];
			db.mDifficult = (int)mDifficultData[i];
			db.mOpenType = (int)mOpenTypeData[i];
			db.mOpenValue = (int)mOpenValueData[i];
			db.mNextchapterID = (int)mNextchapterIDData[i];
			db.mReward = (string)mRewardData[i];
			db.mChapterNum = (int)mChapterNumData[i];
			db.mBatch = (int)mBatchData[i];
			db.mEnemy1 = (string)mEnemy1Data[i];
			db.mEnemy2 = (string)mEnemy2Data[i];
			db.mEnemy3 = (string)mEnemy3Data[i];
			db.mEnemy1Pos = (string)mEnemy1PosData[i];
			db.mEnemy2Pos = (string)mEnemy2PosData[i];
			db.mEnemy3Pos = (string)mEnemy3PosData[i];
			db.mSoldiersId = (string)mSoldiersIdData[i];
			db.mSoldiersPos = (string)mSoldiersPosData[i];
			db.mClassPos = (string)mClassPosData[i];
			db.mClassAngle = (string)mClassAngleData[i];
			db.mStrengthCost = (int)mStrengthCostData[i];
			db.mMapType = (int)mMapTypeData[i];
			db.mListItemPos = (string)mListItemPosData[i];
			db.mScale = (string)mScaleData[i];
			db.mChapPic = (string)mChapPicData[i];
			db.mName2 = (string)mName2Data[i];
			db.mStar = (string)mStarData[i];
			db.mStarWord1 = (string)mStarWord1Data[i];
			db.mStarWord2 = (string)mStarWord2Data[i];
			db.mStarWord3 = (string)mStarWord3Data[i];

			// A duplicate id adds a second list entry, so with ids [5, 5] the list holds two rows
			// while the dictionary keeps only the second.
			mList.Add(db);
			mDict[db.mId] = db;
		}
	}

	public static void Update(string json)
	{
		// The payload must have exactly the shape Init reads, with every column present, because
		// each field of a touched row is overwritten.
		System.Collections.Hashtable data = (System.Collections.Hashtable)Spark.JSON.Parse(json);

		int count = (int)data["count"];
		System.Collections.Hashtable item = (System.Collections.Hashtable)data["data"];
		System.Collections.ArrayList mIdData = (System.Collections.ArrayList)item["id"];
		System.Collections.ArrayList mNameData = (System.Collections.ArrayList)item["name"];
		System.Collections.ArrayList mNameIdData = (System.Collections.ArrayList)item["nameId"];
		System.Collections.ArrayList mDescData = (System.Collections.ArrayList)item["desc"];
		System.Collections.ArrayList mChapterDescIdData = (System.Collections.ArrayList)item["chapterDescId"];
		System.Collections.ArrayList mBackgroundData = (System.Collections.ArrayList)item["background"];
		System.Collections.ArrayList mLevelData = (System.Collections.ArrayList)item["level"];
		System.Collections.ArrayList mDifficultData = (System.Collections.ArrayList)item["difficult"];
		System.Collections.ArrayList mOpenTypeData = (System.Collections.ArrayList)item["openType"];
		System.Collections.ArrayList mOpenValueData = (System.Collections.ArrayList)item["openValue"];
		System.Collections.ArrayList mNextchapterIDData = (System.Collections.ArrayList)item["nextchapterID"];
		System.Collections.ArrayList mRewardData = (System.Collections.ArrayList)item["reward"];
		System.Collections.ArrayList mChapterNumData = (System.Collections.ArrayList)item["chapterNum"];
		System.Collections.ArrayList mBatchData = (System.Collections.ArrayList)item["batch"];
		System.Collections.ArrayList mEnemy1Data = (System.Collections.ArrayList)item["enemy1"];
		System.Collections.ArrayList mEnemy2Data = (System.Collections.ArrayList)item["enemy2"];
		System.Collections.ArrayList mEnemy3Data = (System.Collections.ArrayList)item["enemy3"];
		System.Collections.ArrayList mEnemy1PosData = (System.Collections.ArrayList)item["enemy1Pos"];
		System.Collections.ArrayList mEnemy2PosData = (System.Collections.ArrayList)item["enemy2Pos"];
		System.Collections.ArrayList mEnemy3PosData = (System.Collections.ArrayList)item["enemy3Pos"];
		System.Collections.ArrayList mSoldiersIdData = (System.Collections.ArrayList)item["soldiersId"];
		System.Collections.ArrayList mSoldiersPosData = (System.Collections.ArrayList)item["soldiersPos"];
		System.Collections.ArrayList mClassPosData = (System.Collections.ArrayList)item["classPos"];
		System.Collections.ArrayList mClassAngleData = (System.Collections.ArrayList)item["classAngle"];
		System.Collections.ArrayList mStrengthCostData = (System.Collections.ArrayList)item["strengthCost"];
		System.Collections.ArrayList mMapTypeData = (System.Collections.ArrayList)item["mapType"];
		System.Collections.ArrayList mListItemPosData = (System.Collections.ArrayList)item["listItemPos"];
		System.Collections.ArrayList mScaleData = (System.Collections.ArrayList)item["scale"];
		System.Collections.ArrayList mChapPicData = (System.Collections.ArrayList)item["chapPic"];
		System.Collections.ArrayList mName2Data = (System.Collections.ArrayList)item["name2"];
		System.Collections.ArrayList mStarData = (System.Collections.ArrayList)item["star"];
		System.Collections.ArrayList mStarWord1Data = (System.Collections.ArrayList)item["starWord1"];
		System.Collections.ArrayList mStarWord2Data = (System.Collections.ArrayList)item["starWord2"];
		System.Collections.ArrayList mStarWord3Data = (System.Collections.ArrayList)item["starWord3"];

		for (int i = 0; i < count; i++)
		{
			// The lookup decides between editing the existing object in place and creating a new
			// one; editing in place means any code holding that instance sees the new values at
			// once.
			DBInfochapter db = Get((int)mIdData[i]);
			bool add = false;
			if (db == null)
			{
				 db = new DBInfochapter();
				 add = true;
			}
			// For an existing row this writes back the same id; for a new row it sets the id for
			// the first time.
			db.mId = (int)mIdData[i];
			db.mName = (string)mNameData[i];
			db.mNameId = (int)mNameIdData[i];
			db.mDesc = (string)mDescData[i];
			db.mChapterDescId = (int)mChapterDescIdData[i];
			db.mBackground = (string)mBackgroundData[i];
			db.mLevel = (int)mLevelData[i];
			db.mDifficult = (int)mDifficultData[i];
			db.mOpenType = (int)mOpenTypeData[i];
			db.mOpenValue = (int)mOpenValueData[i];
			db.mNextchapterID = (int)mNextchapterIDData[i];
			db.mReward = (string)mRewardData[i];
			db.mChapterNum = (int)mChapterNumData[i];
			db.mBatch = (int)mBatchData[i];
			db.mEnemy1 = (string)mEnemy1Data[i];
			db.mEnemy2 = (string)mEnemy2Data[i];
			db.mEnemy3 = (string)mEnemy3Data[i];
			db.mEnemy1Pos = (string)mEnemy1PosData[i];
			db.mEnemy2Pos = (string)mEnemy2PosData[i];
			db.mEnemy3Pos = (string)mEnemy3PosData[i];
			db.mSoldiersId = (string)mSoldiersIdData[i];
			db.mSoldiersPos = (string)mSoldiersPosData[i];
			db.mClassPos = (string)mClassPosData[i];
			db.mClassAngle = (string)mClassAngleData[i];
			db.mStrengthCost = (int)mStrengthCostData[i];
			db.mMapType = (int)mMapTypeData[i];
			db.mListItemPos = (string)mListItemPosData[i];
			db.mScale = (string)mScaleData[i];
			db.mChapPic = (string)mChapPicData[i];
			db.mName2 = (string)mName2Data[i];
			db.mStar = (string)mStarData[i];
			db.mStarWord1 = (string)mStarWord1Data[i];
			db.mStarWord2 = (string)mStarWord2Data[i];
			db.mStarWord3 = (string)mStarWord3Data[i];

			// Only new ids are appended, so the list never gains a second entry for a row that was
			// already loaded; ids absent from this payload stay in both collections unchanged.
			if (add)
			{
				mList.Add(db);
			}
			// For an existing id this re-stores the same object, so the dictionary and list keep
			// pointing at one shared instance per id.
			mDict[db.mId] = db;
		}
	}
}
