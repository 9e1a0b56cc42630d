/*
 * Holds one row of the guild base settings: creation cost and item requirements, member cap,
 * whether the name and announcement may be changed, and the levels needed to create and to join.
 * readFromReader copies the current row of an open SQLite reader into the private fields, looking
 * up each column by name, and mirrors id into the inherited infoID. It writes the fields directly
 * rather than through the setters, which gives the same result because each setter is a plain
 * assignment.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Text;
namespace WW
{
	public class cq_info_guildbase : WWObject,IReadSql
	{
		/// <summary>
		/// Row key from the id column; readFromReader also copies it into infoID.
		/// </summary>
		private int id;
		//激活消耗
		private string cost;
		//创建条件：钻石ID
		private int creatCostId;
		//创建条件：钻石数量
		private int creatCost;
		//创建条件：道具ID
		private int creatItemId;
		//创建条件：道具数量
		private int creatItemNum;
		//成员上限
		private int memberNum;
		//修改公会名称:1是；2否
		private int guildName;
		//修改公会宣言:1是；2否
		private int guildAnnou;
		//可创建等级
		private int creatLv;
		//可加入等级
		private int joinLv;

		public int Id
		{
			set { this.id = value; }
			get { return this.id; }
		}

		public int CreatCostId
		{
			set { this.creatCostId = value; }
			get { return this.creatCostId; }
		}

		public int CreatCost
		{
			set { this.creatCost = value; }
			get { return this.creatCost; }
		}

		public int CreatItemId
		{
			set { this.creatItemId = value; }
			get { return this.creatItemId; }
		}

		public int CreatItemNum
		{
			set { this.creatItemNum = value; }
			get { return this.creatItemNum; }
		}

		public int MemberNum
		{
			set { this.memberNum = value; }
			get { return this.memberNum; }
		}

		public int GuildName
		{
			set { this.guildName = value; }
			get { return this.guildName; }
		}

		public int GuildAnnou
		{
			set { this.guildAnnou = value; }
			get { return this.guildAnnou; }
		}

		public int CreatLv
		{
			set { this.creatLv = value; }
			get { return this.creatLv; }
		}

		public int JoinLv
		{
			set { this.joinLv = value; }
			get { return this.joinLv; }
		}

		/// <summary>
		/// Cost holds the cost column as raw text; this class does no splitting or parsing, so its
		/// format is whatever the table stores.
		/// </summary>
		public string Cost
		{
			set { this.cost = value; }
			get { return this.cost; }
		}

		public void readFromReader (SqliteDataReader read)
		{
			id= read.GetInt32(read.GetOrdinal("id"));
			infoID = id;
			cost = read.GetString(read.GetOrdinal("cost"));
			creatItemId = read.GetInt32(read.GetOrdinal("creatItemId"));
			creatItemNum = read.GetInt32(read.GetOrdinal("creatItemNum"));
			memberNum = read.GetInt32(read.GetOrdinal("memberNum"));
			guildName = read.GetInt32(read.GetOrdinal("guildName"));
			guildAnnou = read.GetInt32(read.GetOrdinal("guildAnnou"));
			creatLv = read.GetInt32(read.GetOrdinal("creatLv"));
			joinLv = read.GetInt32(read.GetOrdinal("joinLv"));
		}
	}
}
