/*
 * Holds one magic row (number, name, cost, learning and training needs, level, note value and
 * cooldown) read from the current row of an open SQLite reader. readFromReader writes the private
 * fields directly and copies id into the inherited InfoID through its property, and every value is
 * then reached through plain get/set properties.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Text;
namespace WW
{
	public class cq_info_magic : WWObject,IReadSql
	{
		/// <summary>
		/// Row key from the id column, copied into InfoID on load; it is separate from magID, which
		/// is read from its own column.
		/// </summary>
		private int id;
		//魔法编号
		private int magID;
		//魔法名称
		private string magName;
		//魔法威力
		private int power;
		//最大魔法威力
		private int maxPower;
		//消耗
		private int expend;
		//学习需求
		private int needL1;
		//训练需求
		private int l1Train;
		//魔法级数
		private int lv;
		//备注
		private int descr;
		//技能冷却时间
		private float coldTime;

		public int Id
		{
			set { this.id = value; }
			get { return this.id; }
		}

		public int MagID
		{
			set { this.magID = value; }
			get { return this.magID; }
		}

		public string MagName
		{
			set { this.magName = value; }
			get { return this.magName; }
		}

		public int Power
		{
			set { this.power = value; }
			get { return this.power; }
		}

		public int MaxPower
		{
			set { this.maxPower = value; }
			get { return this.maxPower; }
		}

		public int Expend
		{
			set { this.expend = value; }
			get { return this.expend; }
		}

		public int NeedL1
		{
			set { this.needL1 = value; }
			get { return this.needL1; }
		}

		public int L1Train
		{
			set { this.l1Train = value; }
			get { return this.l1Train; }
		}

		public int Lv
		{
			set { this.lv = value; }
			get { return this.lv; }
		}

		public int Descr
		{
			set { this.descr = value; }
			get { return this.descr; }
		}

		public float ColdTime
		{
			set { this.coldTime = value; }
			get { return this.coldTime; }
		}

		public void readFromReader (SqliteDataReader read)
		{
			id= read.GetInt32(read.GetOrdinal("id"));
			InfoID = id;
			magID = read.GetInt32(read.GetOrdinal("magID"));
			// magName is filled from the column called name, not from one called magName.
			magName = read.GetString(read.GetOrdinal("name"));
			expend = read.GetInt32(read.GetOrdinal("expend"));
			needL1 = read.GetInt32(read.GetOrdinal("needL1"));
			l1Train = read.GetInt32(read.GetOrdinal("l1Train"));
			lv = read.GetInt32(read.GetOrdinal("lv"));
			descr = read.GetInt32(read.GetOrdinal("descr"));
			// Read with GetFloat, so a fractional cooldown keeps its fraction.
			coldTime = read.GetFloat(read.GetOrdinal("coldTime"));
		}
	}
}
