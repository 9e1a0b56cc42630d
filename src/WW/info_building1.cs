/*
 * Holds one row of building stats loaded from SQLite, with identity and display fields, combat
 * values, per-level increments and defence values, each behind a plain get/set property.
 * readFromReader fills every field from the reader's current row and also copies the row id into
 * infoID. The properties only store and return their field. Values set after loading replace what
 * the row held, with no checks or recalculation.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System;
using System.Data.Common;
using LitJson;
namespace WW
{
	/// <summary>
	/// @  info_building1	>>>表示info_15 玩家和npc通用的数据：
	/// @  building_derive 	>>>只表示 玩家建筑物
	/// </summary>
	public class info_building1 : WWObject,IReadSql
	{
		private int id;		
		private string name;
		private int nameID;
		private int type;		
		private string model;		
		private int radius;		
		/// <summary>
		/// cardID is a double, unlike the int identifiers around it, and readFromReader fetches it
		/// with GetDouble to match.
		/// </summary>
		private double cardID;		
		private double attackSpeed;		
		private double distance;		
		private string attackType;		
		private double hp;		
		private double attack;		
		/// <summary>
		/// hpUp, attackUp and the two defence Up fields are only stored values; nothing in this
		/// class adds them to hp, attack or the defences.
		/// </summary>
		private double hpUp;		
		private double attackUp;
		private int smallType;
		private int cardTime;
		private int cardNum;
		private double phyDef;
		private double magDef;
		private double phyDefUp;
		private double magDefUp;
		private double defenceField; 		// 防御力 倍率		

		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		public string Name {
			get {
				return this.name;
			}
			set {
				name = value;
			}
		}

		public int NameID {
			get {
				return nameID;
			}
			set {
				nameID = value;
			}
		}

		public int Type {
			get {
				return this.type;
			}
			set {
				type = value;
			}
		}

		public string Model {
			get {
				return this.model;
			}
			set {
				model = value;
			}
		}

		public int Radius {
			get {
				return this.radius;
			}
			set {
				radius = value;
			}
		}

		public double CardID {
			get {
				return this.cardID;
			}
			set {
				cardID = value;
			}
		}

		public double AttackSpeed {
			get {
				return this.attackSpeed;
			}
			set {
				attackSpeed = value;
			}
		}

		public double Distance {
			get {
				return this.distance;
			}
			set {
				distance = value;
			}
		}

		public string AttackType {
			get {
				return this.attackType;
			}
			set {
				attackType = value;
			}
		}

		public double Hp {
			get {
				return this.hp;
			}
			set {
				hp = value;
			}
		}

		public double Attack {
			get {
				return this.attack;
			}
			set {
				attack = value;
			}
		}

		public double HpUp {
			get {
				return this.hpUp;
			}
			set {
				hpUp = value;
			}
		}

		public double AttackUp {
			get {
				return this.attackUp;
			}
			set {
				attackUp = value;
			}
		}

		public int SmallType {
			get {
				return smallType;
			}
			set {
				smallType = value;
			}
		}

		public int CardTime {
			get {
				return cardTime;
			}
			set {
				cardTime = value;
			}
		}

		public int CardNum {
			get {
				return cardNum;
			}
			set {
				cardNum = value;
			}
		}

		public double PhyDef {
			get {
				return phyDef;
			}
			set {
				phyDef = value;
			}
		}

		public double MagDef {
			get {
				return magDef;
			}
			set {
				magDef = value;
			}
		}

		public double PhyDefUp {
			get {
				return phyDefUp;
			}
			set {
				phyDefUp = value;
			}
		}

		public double MagDefUp {
			get {
				return magDefUp;
			}
			set {
				magDefUp = value;
			}
		}

		public double DefenceField {
			get {
				return defenceField;
			}
			set {
				defenceField = value;
			}
		}

        /// <summary>
        /// Copies the reader's current row into the fields, so the caller must have moved the
        /// reader onto a row first. Each column is found with GetOrdinal by its name, so the query
        /// can return the columns in any order.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.id = read.GetInt32(read.GetOrdinal("id"));
            // infoID, which this class does not declare, is given the same value as id so both
            // carry the row key.
            this.infoID = this.id;
            this.name = read.GetString(read.GetOrdinal("name"));
            this.nameID = read.GetInt32(read.GetOrdinal("nameID"));
            this.type = read.GetInt32(read.GetOrdinal("type"));
            // The reads follow their own order rather than the field order; because every lookup
            // is by name, reordering them changes nothing.
            this.smallType = read.GetInt32(read.GetOrdinal("smallType"));
            this.model = read.GetString(read.GetOrdinal("model"));
            this.radius = read.GetInt32(read.GetOrdinal("radius"));

            this.cardTime = read.GetInt32(read.GetOrdinal("cardTime"));
            this.cardNum = read.GetInt32(read.GetOrdinal("cardNum"));
            this.cardID = read.GetDouble(read.GetOrdinal("cardID"));
            this.attackSpeed = read.GetDouble(read.GetOrdinal("attackSpeed"));
            this.distance = read.GetDouble(read.GetOrdinal("distance"));
            // attackType is the only combat value kept as text, and it is copied as-is without
            // parsing.
            this.attackType = read.GetString(read.GetOrdinal("attackType"));
            this.hp = read.GetDouble(read.GetOrdinal("hp"));
            this.attack = read.GetDouble(read.GetOrdinal("attack"));
            this.phyDef = read.GetDouble(read.GetOrdinal("phyDef"));
            this.magDef = read.GetDouble(read.GetOrdinal("magDef"));
            this.hpUp = read.GetDouble(read.GetOrdinal("hpUp"));
            this.attackUp = read.GetDouble(read.GetOrdinal("attackUp"));
            this.phyDefUp = read.GetDouble(read.GetOrdinal("phyDefUp"));
            this.magDefUp = read.GetDouble(read.GetOrdinal("magDefUp"));
            // defenceField is stored as a double and fetched with GetDouble, so a fractional
            // multiplier in the column is kept.
            this.defenceField = read.GetDouble(read.GetOrdinal("defenceField"));
        }
	}
}
