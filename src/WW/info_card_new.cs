/*
 * Holds one card definition row: ids for name and description text, picture, type, model resource
 * and its scale, hit point bar position and scale, skill data, arms and restraint values.
 * readFromReader fills the fields from a SqliteDataReader row by column name and copies the id
 * into the inherited infoID; the properties allow later edits with no checks. Scale, position and
 * skill values stay raw strings, so any parsing of them is left to the code that uses them.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace WW{
	public  class info_card_new : WWObject, IReadSql
	{
		private int  id ;

		private string  name ;

		private string  desc ;

		private int  nameID ;

		private int  descID ;

		private string  pic ;

		private int  type ;

		private string  model ; //模型资源

		private string  skillList ; //技能列表，三个发技能id,使用逗号分隔

		private string  modelScale ;

		private string  hpPos ;

		private string  hpscale ;

		private string  skill ;

		private int arms ;

		private int restraint ;

		/// <summary>
		/// Returns the constant "b" whatever the card's fields hold.
		/// </summary>
		public string PicBig(){

			return "b";
		}
		public  string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}
	
		public  string Desc {
			get {
				return desc;
			}
			set {
				desc = value;
			}
		}
	
		public  int NameID {
			get {
				return nameID;
			}
			set {
				nameID = value;
			}
		}
	
		public  int DescID {
			get {
				return descID;
			}
			set {
				descID = value;
			}
		}
	
		public  string Pic {
			get {
				return pic;
			}
			set {
				pic = value;
			}
		}

		public  int Type {
			get {
				return type;
			}
			set {
				type = value;
			}
		}
	
		public  string Model {
			get {
				return model;
			}
			set {
				model = value;
			}
		}
	
		public  string SkillList {
			get {
				return skillList;
			}
			set {
				skillList = value;
			}
		}
	
		public  string ModelScale {
			get {
				return modelScale;
			}
			set {
				modelScale = value;
			}
		}
	
		public  string HpPos {
			get {
				return hpPos;
			}
			set {
				hpPos = value;
			}
		}
	
		public  string Hpscale {
			get {
				return hpscale;
			}
			set {
				hpscale = value;
			}
		}
	
		public  string Skill {
			get {
				return skill;
			}
			set {
				skill = value;
			}
		}
	
		public  int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}
	
		public  int Arms {
			get {
				return arms;
			}
			set {
				arms = value;
			}
		}
	
		public int Restraint {
			get {
				return restraint;
			}
			set {
				restraint = value;
			}
		}

		#region IReadSql implementation
		public void readFromReader (SqliteDataReader read)
		{
				// Id is set through its property and the other fields directly; both store the
				// value in the same way.
				this.Id = read.GetInt32 (read.GetOrdinal ("id"));
                // infoID must follow the Id assignment, since it copies the value just read.
                this.infoID = this.Id;
				// desc, pic, model, skillList, modelScale, hpPos, hpscale and skill are read as
				// text and the remaining columns as integers.
				this.desc = read.GetString (read.GetOrdinal ("desc"));
				this.nameID = read.GetInt32 (read.GetOrdinal ("nameID"));
				this.descID = read.GetInt32 (read.GetOrdinal ("descID"));
				this.pic = read.GetString (read.GetOrdinal ("pic"));
				this.type = read.GetInt32 (read.GetOrdinal ("type"));
				this.model = read.GetString (read.GetOrdinal ("model"));
				this.skillList = read.GetString (read.GetOrdinal ("skillList"));
				this.modelScale = read.GetString (read.GetOrdinal ("modelScale"));
				this.hpPos = read.GetString (read.GetOrdinal ("hpPos"));
				this.hpscale = read.GetString (read.GetOrdinal ("hpscale"));
				this.skill = read.GetString (read.GetOrdinal ("skill"));
				// arms and restraint are read last; the order of the reads doesn't matter because
				// each value is looked up by column name.
				this.arms = read.GetInt32 (read.GetOrdinal ("arms"));
				this.restraint = read.GetInt32 (read.GetOrdinal ("restraint"));
		}
		#endregion
	}
}
