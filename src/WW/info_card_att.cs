/*
 * Holds one row of per-level card stats: the card it belongs to, its level, hit points, attack,
 * magic attack and both defenses. readFromReader fills every field from the current
 * SqliteDataReader row by column name, so column order in the query has no effect, and it also
 * copies the row id into the inherited infoID.
 */
using System.Data;
using Mono.Data.Sqlite;

namespace WW{
	public class info_card_att : WWObject, IReadSql
	{
		private int id ; //编号

		private int cardInfoId ; //对应卡牌id

		private int level ; //等级

		private int hp ; //血量

		private int attack ; //攻击力

		private int magAttack ; //魔法攻击

		private int phyDef ; //物理防御

		private int magDef ; //魔法防御

	
		public  int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}
	
		public  int CardInfoId {
			get {
				return cardInfoId;
			}
			set {
				cardInfoId = value;
			}
		}
	
		public  int Level {
			get {
				return level;
			}
			set {
				level = value;
			}
		}
	
		public  int Hp {
			get {
				return hp;
			}
			set {
				hp = value;
			}
		}
	
		public  int Attack {
			get {
				return attack;
			}
			set {
				attack = value;
			}
		}
	
		public  int MagAttack {
			get {
				return magAttack;
			}
			set {
				magAttack = value;
			}
		}
	
		public  int PhyDef {
			get {
				return phyDef;
			}
			set {
				phyDef = value;
			}
		}
	
		public  int MagDef {
			get {
				return magDef;
			}
			set {
				magDef = value;
			}
		}


		#region IReadSql implementation
		public void readFromReader (SqliteDataReader read)
		{
			// Each column is looked up by name with GetOrdinal, so the query must select all eight
			// named columns, each readable as an integer.
			this.id = read.GetInt32 (read.GetOrdinal ("id"));
            // infoID is set right after id is read, so the base object carries the same number as
            // Id.
            this.infoID = id;
			this.cardInfoId = read.GetInt32 (read.GetOrdinal ("cardInfoId"));
			this.level = read.GetInt32 (read.GetOrdinal ("level"));
			this.hp = read.GetInt32 (read.GetOrdinal ("hp"));
			this.attack = read.GetInt32 (read.GetOrdinal ("attack"));
			this.magAttack = read.GetInt32 (read.GetOrdinal ("magAttack"));
			this.phyDef = read.GetInt32 (read.GetOrdinal ("phyDef"));
			this.magDef = read.GetInt32 (read.GetOrdinal ("magDef"));
		}
		#endregion
	}
}
