/*
 * Loads skill buff, passive skill and skill zoom rows from SQLite into objects. Each class
 * implements readFromReader, which copies one row's columns, looked up by name, into its fields
 * and sets the inherited infoID from the id column. info_skill_zoom also registers its aniEffect
 * and zoom with the GameData instance as each row is read.
 */
using LitJson;
using UnityEngine;
using System;
using System.Text;
using System.Data;
using Mono.Data.Sqlite;
using System.Data.Common;
using ICSharpCode.SharpZipLib.Zip;

namespace WW
{
	public class info_skill_buff : WWObject, IReadSql 
	{

		string animation;
		TypeValueFloat time;
		int type;
		Vector3 position;
		int skillLayer;
		int bufferName;
		TypeValueFloat bufferNameposition;
		int bufferNameSize;
		int effectType;

		public string Animation { set{ this.animation = value; } get{ return this.animation; } }
		/// <summary>
		/// Adds the values at indices 0 and 1 of the parsed time and truncates the sum to int; if
		/// those values are 1.5 and 2.7, the result is (int)4.2, which is 4.
		/// </summary>
		public int Time { get{ return (int)(this.time.getValues(0) + this.time.getValues(1)); } }
		public int Type { set{ this.type = value; } get{ return this.type; } }
		public Vector3 Position { set{ this.position = value; } get{ return this.position; } }
		public int SkillLayer { set{ this.skillLayer = value; } get{ return this.skillLayer; } }
		public int BufferName { set{ this.bufferName = value; } get{ return this.bufferName; } }
		/// <summary>
		/// Builds a fresh Vector3 from indices 0, 1 and 2 on each get; there is no setter, so this
		/// value comes only from readFromReader.
		/// </summary>
		public Vector3 BufferNameposition { get{ return new Vector3(this.bufferNameposition.getValues(0), this.bufferNameposition.getValues(1), this.bufferNameposition.getValues(2)); } }
		public int BufferNameSize { set{ this.bufferNameSize = value; } get{ return this.bufferNameSize; } }
		public int EffectType { set { this.effectType = value; } get { return effectType; } }

		public void readFromReader(SqliteDataReader read)
		{
			this.infoID = read.GetInt32(read.GetOrdinal("id"));
			this.animation = read.GetString(read.GetOrdinal("animation"));
			this.type = read.GetInt32(read.GetOrdinal("type"));
			this.effectType = read.GetInt32(read.GetOrdinal("effectType"));
			// position and zoom drop empty pieces while splitting on '|', whereas time and
			// bufferNameposition go through splitTypeValueFloatSingle instead.
			this.position = UtilTools.splitVector3(read.GetString(read.GetOrdinal("position")), '|', StringSplitOptions.RemoveEmptyEntries);
			this.time = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("time")), '|');
			this.skillLayer = read.GetInt32(read.GetOrdinal("skillLayer"));
			this.bufferName = read.GetInt32(read.GetOrdinal("bufferName"));
			// The source column is named bufferPosion, and bufferSize fills bufferNameSize, so
			// these field names do not match the table columns.
			this.bufferNameposition = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("bufferPosion")), '|');
			this.bufferNameSize = read.GetInt32(read.GetOrdinal("bufferSize"));
		}
	}

    public class info_skill_passive : WWObject, IReadSql
    {
        int id;
        string name;
        int condition;
        int conditionExtra;
        int effectObject;
        int effectType;
        string para1;
        string para2;

        public int Id { set { this.id = value; } get { return this.id; } }
	public string Name { set{ this.name = value; } get{ return this.name; } }
	public int Condition { set{ this.condition = value; } get{ return this.condition; } }	
	public int ConditionExtra { set{ this.conditionExtra = value; } get{ return this.conditionExtra; } }
	public int EffectObject { set{ this.effectObject = value; } get{ return this.effectObject; } }
	public int EffectType { set{ this.effectType = value; } get{ return this.effectType; } }
	public string Para1 { set{ this.para1 = value; } get{ return this.para1; } }
	public string Para2 { set{ this.para2 = value; } get{ return this.para2; } }
       
        public void readFromReader(SqliteDataReader read)
        {
            
            this.id = read.GetInt32(read.GetOrdinal("id"));
            // Unlike info_skill_buff, this class keeps id in its own field as well as copying it
            // to infoID.
            this.infoID = this.id;
		this.name = read.GetString(read.GetOrdinal("name"));
		this.condition = read.GetInt32(read.GetOrdinal("condition"));
		this.conditionExtra = read.GetInt32(read.GetOrdinal("conditionExtra"));
		this.effectObject = read.GetInt32(read.GetOrdinal("effectObject"));
		this.effectType = read.GetInt32(read.GetOrdinal("effectType"));
		this.para1 = read.GetString(read.GetOrdinal("para1"));
            this.para2 = read.GetString(read.GetOrdinal("para2"));
           
        }
    }

    public class info_skill_zoom : WWObject, IReadSql
    {
        string aniEffect;
        Vector3 zoom;

        public string AniEffect { set { aniEffect = value; } get { return aniEffect; } }
        public Vector3 Zoom { set { zoom = value; } get { return zoom; } }

        public void readFromReader(SqliteDataReader read)
        {
            int id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            aniEffect = read.GetString(read.GetOrdinal("aniEffect"));
            float[] temp = UtilTools.splitFloats(read.GetString(read.GetOrdinal("zoom")), '|', StringSplitOptions.RemoveEmptyEntries);
            // Expects at least three floats; with fewer, temp[2] throws IndexOutOfRangeException
            // and the row fails to load.
            zoom = new Vector3(temp[0], temp[1], temp[2]);
            // Registration happens during reading, so GameData only holds this scale for aniEffect
            // once this row has been loaded.
            GameData.getInstance.addSkillTargetScale(aniEffect, zoom);
        }
    }
}
