/*
 * Holds the skill configuration table in memory. Init parses a column-oriented JSON text, where
 * data maps each field name to an array and row i is read from index i of every array, into one
 * DBInfoskill per row. Each row is kept both in load order in a static list and by id in a static
 * dictionary. Update applies a later JSON text of the same shape on top, changing existing rows in
 * place and appending rows with new ids. Get, Get(int) and Update all read that shared static
 * state, so Init must run before any of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Outside code reads a row only through the get-only properties; within this class only the static
/// Init and Update write its fields.
/// </summary>
public class DBInfoskill
{
	/// <summary>
	/// The row key: mDict is indexed by it, so two rows with the same value compete for one
	/// dictionary slot.
	/// </summary>
	protected int mId;
	protected string mName;
	protected string mDesc;
	protected int mType;
	protected int mEffectTarget;
	protected int mEffectObject;
	protected int mEffectType;
	protected int mHurtType;
	protected int mHpCost;
	protected int mDamageType;
	protected int mDamage1;
	protected int mDamage2;
	protected int mEnergy;
	/// <summary>
	/// This and the other string fields keep the JSON value exactly as parsed. This class does no
	/// further parsing, even for fields whose names suggest times, scales or positions.
	/// </summary>
	protected string mSelfAnimation;
	protected string mContrailAnimation;
	protected string mTargetAnimation;
	protected string mSelfAnimationTime;
	protected string mPosition;
	/// <summary>
	/// The float fields are the only ones filled through Convert.ToSingle, so an integer or
	/// floating-point JSON value both convert. For example, a parsed 2 becomes 2f and 0.35 becomes
	/// 0.35f.
	/// </summary>
	protected float mContrailDelayTime;
	protected float mContrailSpeed;
	protected float mDropHPTime;
	protected string mTargetAnimationTime;
	protected int mReleaseBody;
	protected int mDescId;
	protected int mShowNameId;
	protected string mSkillNameposition;
	protected string mSkillNameSize;
	protected string mHitColor;
	protected string mSkillPic;
	protected float mIntervalTime;
	protected string mAttackpos;
	protected string mStrikepos;
	protected string mSelfAnimationScale;
	protected string mContrailAnimationScale;
	protected string mTargetAnimationScale;
	protected string mSelfAnimationDes;
	protected string mTargetAnimationDes;
	protected string mTargetBody;
	protected string mTargetBodyTime;
	protected string mTargetBodyScale;
	protected string mTargetBodyPos;
	protected string mTargetBodyDes;
	public int id { get { return mId; } }
	public string name { get { return mName; } }
	public string desc { get { return mDesc; } }
	public int type { get { return mType; } }
	public int effectTarget { get { return mEffectTarget; } }
	public int effectObject { get { return mEffectObject; } }
	public int effectType { get { return mEffectType; } }
	public int hurtType { get { return mHurtType; } }
	public int hpCost { get { return mHpCost; } }
	public int damageType { get { return mDamageType; } }
	public int damage1 { get { return mDamage1; } }
	public int damage2 { get { return mDamage2; } }
	public int energy { get { return mEnergy; } }
	public string selfAnimation { get { return mSelfAnimation; } }
	public string contrailAnimation { get { return mContrailAnimation; } }
	public string targetAnimation { get { return mTargetAnimation; } }
	public string selfAnimationTime { get { return mSelfAnimationTime; } }
	public string position { get { return mPosition; } }
	public float contrailDelayTime { get { return mContrailDelayTime; } }
	public float contrailSpeed { get { return mContrailSpeed; } }
	public float dropHPTime { get { return mDropHPTime; } }
	public string targetAnimationTime { get { return mTargetAnimationTime; } }
	public int releaseBody { get { return mReleaseBody; } }
	public int descId { get { return mDescId; } }
	public int showNameId { get { return mShowNameId; } }
	public string skillNameposition { get { return mSkillNameposition; } }
	public string skillNameSize { get { return mSkillNameSize; } }
	public string hitColor { get { return mHitColor; } }
	public string skillPic { get { return mSkillPic; } }
	public float intervalTime { get { return mIntervalTime; } }
	public string attackpos { get { return mAttackpos; } }
	public string strikepos { get { return mStrikepos; } }
	public string selfAnimationScale { get { return mSelfAnimationScale; } }
	public string contrailAnimationScale { get { return mContrailAnimationScale; } }
	public string targetAnimationScale { get { return mTargetAnimationScale; } }
	public string selfAnimationDes { get { return mSelfAnimationDes; } }
	public string targetAnimationDes { get { return mTargetAnimationDes; } }
	public string targetBody { get { return mTargetBody; } }
	public string targetBodyTime { get { return mTargetBodyTime; } }
	public string targetBodyScale { get { return mTargetBodyScale; } }
	public string targetBodyPos { get { return mTargetBodyPos; } }
	public string targetBodyDes { get { return mTargetBodyDes; } }

	/// <summary>
	/// Holds all rows in load order, including rows that share an id; every Init replaces it with a
	/// fresh list.
	/// </summary>
	private static List<DBInfoskill> mList;
	/// <summary>
	/// Maps id to row, and a later row with the same id overwrites the earlier one. With ids [5, 5]
	/// the list holds two rows, but Get(5) returns the second.
	/// </summary>
	private static Dictionary<int, DBInfoskill> mDict;
	/// <summary>
	/// Returns the live list, not a copy, so callers see rows that Update later appends, and any
	/// change they make alters the table. It is null until Init has run.
	/// </summary>
	public static List<DBInfoskill> Get() { return mList; }
	/// <summary>
	/// Returns null for an unknown id instead of throwing. Calling it before Init throws
	/// NullReferenceException because mDict is still null.
	/// </summary>
	public static DBInfoskill Get(int id)
	{
		if (!mDict.ContainsKey(id)) return null;
		return mDict[id];
	}
	/// <summary>
	/// Rebuilds the table from scratch: objects from an earlier Init drop out of both lookups but
	/// stay valid for whoever still holds them.
	/// </summary>
	public static void Init(string json)
	{
		// The collections are replaced before parsing, so if anything below throws, the table is
		// left empty or holds only the rows read so far.
		mList = new List<DBInfoskill>();
		mDict = new Dictionary<int, DBInfoskill>();
		// The parsed root must be a Hashtable holding count and data; any other shape fails this
		// cast with InvalidCastException.
		Hashtable ht = (Hashtable)Spark.JSON.Parse(json);
		// count, not the array lengths, decides how many rows are read. A count larger than a
		// column's length throws ArgumentOutOfRangeException inside the loop, a smaller one
		// ignores the trailing entries, and zero leaves both collections empty.
		int count = (int)ht["count"];
		Hashtable data = (Hashtable)ht["data"];
		// A column key missing from data yields null from the Hashtable indexer, so this cast
		// still succeeds. The failure only surfaces as NullReferenceException at the first row
		// read from that column, and never surfaces when count is zero.
		ArrayList ardata_id = (ArrayList)data["id"];
		ArrayList ardata_name = (ArrayList)data["name"];
		ArrayList ardata_desc = (ArrayList)data["desc"];
		ArrayList ardata_type = (ArrayList)data["type"];
		ArrayList ardata_effectTarget = (ArrayList)data["effectTarget"];
		ArrayList ardata_effectObject = (ArrayList)data["effectObject"];
		ArrayList ardata_effectType = (ArrayList)data["effectType"];
		ArrayList ardata_hurtType = (ArrayList)data["hurtType"];
		ArrayList ardata_hpCost = (ArrayList)data["hpCost"];
		ArrayList ardata_damageType = (ArrayList)data["damageType"];
		ArrayList ardata_damage1 = (ArrayList)data["damage1"];
		ArrayList ardata_damage2 = (ArrayList)data["damage2"];
		ArrayList ardata_energy = (ArrayList)data["energy"];
		ArrayList ardata_selfAnimation = (ArrayList)data["selfAnimation"];
		ArrayList ardata_contrailAnimation = (ArrayList)data["contrailAnimation"];
		ArrayList ardata_targetAnimation = (ArrayList)data["targetAnimation"];
		ArrayList ardata_selfAnimationTime = (ArrayList)data["selfAnimationTime"];
		ArrayList ardata_position = (ArrayList)data["position"];
		ArrayList ardata_contrailDelayTime = (ArrayList)data["contrailDelayTime"];
		ArrayList ardata_contrailSpeed = (ArrayList)data["contrailSpeed"];
		ArrayList ardata_dropHPTime = (ArrayList)data["dropHPTime"];
		ArrayList ardata_targetAnimationTime = (ArrayList)data["targetAnimationTime"];
		ArrayList ardata_releaseBody = (ArrayList)data["releaseBody"];
		ArrayList ardata_descId = (ArrayList)data["descId"];
		ArrayList ardata_showNameId = (ArrayList)data["showNameId"];
		ArrayList ardata_skillNameposition = (ArrayList)data["skillNameposition"];
		ArrayList ardata_skillNameSize = (ArrayList)data["skillNameSize"];
		ArrayList ardata_hitColor = (ArrayList)data["hitColor"];
		ArrayList ardata_skillPic = (ArrayList)data["skillPic"];
		ArrayList ardata_intervalTime = (ArrayList)data["intervalTime"];
		ArrayList ardata_attackpos = (ArrayList)data["attackpos"];
		ArrayList ardata_strikepos = (ArrayList)data["strikepos"];
		ArrayList ardata_selfAnimationScale = (ArrayList)data["selfAnimationScale"];
		ArrayList ardata_contrailAnimationScale = (ArrayList)data["contrailAnimationScale"];
		ArrayList ardata_targetAnimationScale = (ArrayList)data["targetAnimationScale"];
		ArrayList ardata_selfAnimationDes = (ArrayList)data["selfAnimationDes"];
		ArrayList ardata_targetAnimationDes = (ArrayList)data["targetAnimationDes"];
		ArrayList ardata_targetBody = (ArrayList)data["targetBody"];
		ArrayList ardata_targetBodyTime = (ArrayList)data["targetBodyTime"];
		ArrayList ardata_targetBodyScale = (ArrayList)data["targetBodyScale"];
		ArrayList ardata_targetBodyPos = (ArrayList)data["targetBodyPos"];
		ArrayList ardata_targetBodyDes = (ArrayList)data["targetBodyDes"];
		for (int i = 0; i < count; ++i)
		{
			DBInfoskill obj = new DBInfoskill();
			// Unboxing casts need the JSON value boxed as exactly int, so a null or a value boxed
			// as long or double throws here. The fractional columns differ because they go through
			// Convert.ToSingle.
			obj.mId = (int)ardata_id[i];
			// String casts accept null, so a null cell becomes a null field rather than an error.
			obj.mName = (string)ardata_name[i];
			obj.mDesc = (string)ardata_desc[i];
			obj.mType = (int)ardata_type[i];
			obj.mEffectTarget = (int)ardata_effectTarget[i];
			obj.mEffectObject = (int)ardata_effectObject[i];
			obj.mEffectType = (int)ardata_effectType[i];
			obj.mHurtType = (int)ardata_hurtType[i];
			obj.mHpCost = (int)ardata_hpCost[i];
			obj.mDamageType = (int)ardata_damageType[i];
			obj.mDamage1 = (int)ardata_damage1[i];
			obj.mDamage2 = (int)ardata_damage2[i];
			obj.mEnergy = (int)ardata_energy[i];
			obj.mSelfAnimation = (string)ardata_selfAnimation[i];
			obj.mContrailAnimation = (string)ardata_contrailAnimation[i];
			obj.mTargetAnimation = (string)ardata_targetAnimation[i];
			obj.mSelfAnimationTime = (string)ardata_selfAnimationTime[i];
			obj.mPosition = (string)ardata_position[i];
			obj.mContrailDelayTime = System.Convert.ToSingle(ardata_contrailDelayTime[i]);
			obj.mContrailSpeed = System.Convert.ToSingle(ardata_contrailSpeed[i]);
			obj.mDropHPTime = System.Convert.ToSingle(ardata_dropHPTime[i]);
			obj.mTargetAnimationTime = (string)ardata_targetAnimationTime[i];
			obj.mReleaseBody = (int)ardata_releaseBody[i];
			obj.mDescId = (int)ardata_descId[i];
			obj.mShowNameId = (int)ardata_showNameId[i];
			obj.mSkillNameposition = (string)ardata_skillNameposition[i];
			obj.mSkillNameSize = (string)ardata_skillNameSize[i];
			obj.mHitColor = (string)ardata_hitColor[i];
			obj.mSkillPic = (string)ardata_skillPic[i];
			obj.mIntervalTime = System.Convert.ToSingle(ardata_intervalTime[i]);
			obj.mAttackpos = (string)ardata_attackpos[i];
			obj.mStrikepos = (string)ardata_strikepos[i];
			obj.mSelfAnimationScale = (string)ardata_selfAnimationScale[i];
			obj.mContrailAnimationScale = (string)ardata_contrailAnimationScale[i];
			obj.mTargetAnimationScale = (string)ardata_targetAnimationScale[i];
			obj.mSelfAnimationDes = (string)ardata_selfAnimationDes[i];
			obj.mTargetAnimationDes = (string)ardata_targetAnimationDes[i];
			obj.mTargetBody = (string)ardata_targetBody[i];
			obj.mTargetBodyTime = (string)ardata_targetBodyTime[i];
			obj.mTargetBodyScale = (string)ardata_targetBodyScale[i];
			obj.mTargetBodyPos = (string)ardata_targetBodyPos[i];
			obj.mTargetBodyDes = (string)ardata_targetBodyDes[i];

			// Appended unconditionally, so the list can hold several rows per id while the
			// dictionary keeps only the last.
			mList.Add(obj);
			mDict[obj.mId] = obj;
		}
	}
	/// <summary>
	/// Merges a JSON text of the same columnar shape into the current table without clearing it.
	/// Rows are never removed, so ids absent from the input keep their old values, and Init must
	/// already have run.
	/// </summary>
	public static void Update(string json)
	{
		// Parsing and column extraction follow the same rules as Init. Because nothing is reset
		// first, a failure midway leaves earlier rows already applied.
		Hashtable ht = (Hashtable)Spark.JSON.Parse(json);
		int count = (int)ht["count"];
		Hashtable data = (Hashtable)ht["data"];
		ArrayList ardata_id = (ArrayList)data["id"];
		ArrayList ardata_name = (ArrayList)data["name"];
		ArrayList ardata_desc = (ArrayList)data["desc"];
		ArrayList ardata_type = (ArrayList)data["type"];
		ArrayList ardata_effectTarget = (ArrayList)data["effectTarget"];
		ArrayList ardata_effectObject = (ArrayList)data["effectObject"];
		ArrayList ardata_effectType = (ArrayList)data["effectType"];
		ArrayList ardata_hurtType = (ArrayList)data["hurtType"];
		ArrayList ardata_hpCost = (ArrayList)data["hpCost"];
		ArrayList ardata_damageType = (ArrayList)data["damageType"];
		ArrayList ardata_damage1 = (ArrayList)data["damage1"];
		ArrayList ardata_damage2 = (ArrayList)data["damage2"];
		ArrayList ardata_energy = (ArrayList)data["energy"];
		ArrayList ardata_selfAnimation = (ArrayList)data["selfAnimation"];
		ArrayList ardata_contrailAnimation = (ArrayList)data["contrailAnimation"];
		ArrayList ardata_targetAnimation = (ArrayList)data["targetAnimation"];
		ArrayList ardata_selfAnimationTime = (ArrayList)data["selfAnimationTime"];
		ArrayList ardata_position = (ArrayList)data["position"];
		ArrayList ardata_contrailDelayTime = (ArrayList)data["contrailDelayTime"];
		ArrayList ardata_contrailSpeed = (ArrayList)data["contrailSpeed"];
		ArrayList ardata_dropHPTime = (ArrayList)data["dropHPTime"];
		ArrayList ardata_targetAnimationTime = (ArrayList)data["targetAnimationTime"];
		ArrayList ardata_releaseBody = (ArrayList)data["releaseBody"];
		ArrayList ardata_descId = (ArrayList)data["descId"];
		ArrayList ardata_showNameId = (ArrayList)data["showNameId"];
		ArrayList ardata_skillNameposition = (ArrayList)data["skillNameposition"];
		ArrayList ardata_skillNameSize = (ArrayList)data["skillNameSize"];
		ArrayList ardata_hitColor = (ArrayList)data["hitColor"];
		ArrayList ardata_skillPic = (ArrayList)data["skillPic"];
		ArrayList ardata_intervalTime = (ArrayList)data["intervalTime"];
		ArrayList ardata_attackpos = (ArrayList)data["attackpos"];
		ArrayList ardata_strikepos = (ArrayList)data["strikepos"];
		ArrayList ardata_selfAnimationScale = (ArrayList)data["selfAnimationScale"];
		ArrayList ardata_contrailAnimationScale = (ArrayList)data["contrailAnimationScale"];
		ArrayList ardata_targetAnimationScale = (ArrayList)data["targetAnimationScale"];
		ArrayList ardata_selfAnimationDes = (ArrayList)data["selfAnimationDes"];
		ArrayList ardata_targetAnimationDes = (ArrayList)data["targetAnimationDes"];
		ArrayList ardata_targetBody = (ArrayList)data["targetBody"];
		ArrayList ardata_targetBodyTime = (ArrayList)data["targetBodyTime"];
		ArrayList ardata_targetBodyScale = (ArrayList)data["targetBodyScale"];
		ArrayList ardata_targetBodyPos = (ArrayList)data["targetBodyPos"];
		ArrayList ardata_targetBodyDes = (ArrayList)data["targetBodyDes"];
		// Take a table already holding id 7. An input row with id 7 overwrites that object's
		// fields in place, so references already handed out see the new values. A row with id 9
		// creates a new object and appends it to the list.
		for (int i = 0; i < count; ++i)
		{
			// Because the lookup goes through Get, a repeated id within one input finds the object
			// created by its first occurrence, so the list grows once per new id, not once per
			// row. If Init loaded duplicate ids, only the dictionary's copy (the later row) is
			// updated here.
			DBInfoskill obj = DBInfoskill.Get((int)ardata_id[i]);
			bool isNew = (obj == null);
			if (obj == null)
				obj = new DBInfoskill();
			// For an existing row this writes back the same id. A cast failure on any later field
			// leaves that object half updated.
			obj.mId = (int)ardata_id[i];
			obj.mName = (string)ardata_name[i];
			obj.mDesc = (string)ardata_desc[i];
			obj.mType = (int)ardata_type[i];
			obj.mEffectTarget = (int)ardata_effectTarget[i];
			obj.mEffectObject = (int)ardata_effectObject[i];
			obj.mEffectType = (int)ardata_effectType[i];
			obj.mHurtType = (int)ardata_hurtType[i];
			obj.mHpCost = (int)ardata_hpCost[i];
			obj.mDamageType = (int)ardata_damageType[i];
			obj.mDamage1 = (int)ardata_damage1[i];
			obj.mDamage2 = (int)ardata_damage2[i];
			obj.mEnergy = (int)ardata_energy[i];
			obj.mSelfAnimation = (string)ardata_selfAnimation[i];
			obj.mContrailAnimation = (string)ardata_contrailAnimation[i];
			obj.mTargetAnimation = (string)ardata_targetAnimation[i];
			obj.mSelfAnimationTime = (string)ardata_selfAnimationTime[i];
			obj.mPosition = (string)ardata_position[i];
			obj.mContrailDelayTime = System.Convert.ToSingle(ardata_contrailDelayTime[i]);
			obj.mContrailSpeed = System.Convert.ToSingle(ardata_contrailSpeed[i]);
			obj.mDropHPTime = System.Convert.ToSingle(ardata_dropHPTime[i]);
			obj.mTargetAnimationTime = (string)ardata_targetAnimationTime[i];
			obj.mReleaseBody = (int)ardata_releaseBody[i];
			obj.mDescId = (int)ardata_descId[i];
			obj.mShowNameId = (int)ardata_showNameId[i];
			obj.mSkillNameposition = (string)ardata_skillNameposition[i];
			obj.mSkillNameSize = (string)ardata_skillNameSize[i];
			obj.mHitColor = (string)ardata_hitColor[i];
			obj.mSkillPic = (string)ardata_skillPic[i];
			obj.mIntervalTime = System.Convert.ToSingle(ardata_intervalTime[i]);
			obj.mAttackpos = (string)ardata_attackpos[i];
			obj.mStrikepos = (string)ardata_strikepos[i];
			obj.mSelfAnimationScale = (string)ardata_selfAnimationScale[i];
			obj.mContrailAnimationScale = (string)ardata_contrailAnimationScale[i];
			obj.mTargetAnimationScale = (string)ardata_targetAnimationScale[i];
			obj.mSelfAnimationDes = (string)ardata_selfAnimationDes[i];
			obj.mTargetAnimationDes = (string)ardata_targetAnimationDes[i];
			obj.mTargetBody = (string)ardata_targetBody[i];
			obj.mTargetBodyTime = (string)ardata_targetBodyTime[i];
			obj.mTargetBodyScale = (string)ardata_targetBodyScale[i];
			obj.mTargetBodyPos = (string)ardata_targetBodyPos[i];
			obj.mTargetBodyDes = (string)ardata_targetBodyDes[i];
			// Existing objects already sit in the list at their original position, so the list
			// stays in load order with new ids added at the end.
			if (isNew)
				mList.Add(obj);
			// For an existing row this points the id at the object already stored under it.
			mDict[obj.mId] = obj;
		}
	}
}
