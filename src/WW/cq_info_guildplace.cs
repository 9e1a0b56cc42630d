/*
 * Holds one guild position row: its name, a level, a position count and a set of integer
 * permission values, read from the current row of an open SQLite reader. readFromReader looks up
 * each column by name and writes the private field directly, and every value is then exposed
 * through plain get/set properties. The id is also copied into the inherited infoID, so the row
 * can be handled as a WWObject.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Text;
namespace WW
{
	public class cq_info_guildplace : WWObject,IReadSql
	{
		//id
		private int id;
		//职位名称
		private string placeName;
		//可修改的等级起始
		private int placeLevel;
		//招募人员
		private int recruitPlayer;
		//审批加入
		private int byApplication;
		//开除成员
		private int dissMember;
		//调整各级职位
		private int changePlace;
		//修改公会设置
		private int updateProcla;
		//转交会长
		private int transferPresident;
		//职位数量
		private int placeNum;

		public int Id
		{
			set { this.id = value; }
			get { return this.id; }
		}

		public string PlaceName
		{
			set { this.placeName = value; }
			get { return this.placeName; }
		}

		public int PlaceLevel
		{
			set { this.placeLevel = value; }
			get { return this.placeLevel; }
		}

		public int RecruitPlayer
		{
			set { this.recruitPlayer = value; }
			get { return this.recruitPlayer; }
		}

		public int ByApplication
		{
			set { this.byApplication = value; }
			get { return this.byApplication; }
		}

		public int DissMember
		{
			set { this.dissMember = value; }
			get { return this.dissMember; }
		}

		public int ChangePlace
		{
			set { this.changePlace = value; }
			get { return this.changePlace; }
		}

		public int UpdateProcla
		{
			set { this.updateProcla = value; }
			get { return this.updateProcla; }
		}

		public int TransferPresident
		{
			set { this.transferPresident = value; }
			get { return this.transferPresident; }
		}

		public int PlaceNum
		{
			set { this.placeNum = value; }
			get { return this.placeNum; }
		}

		/// <summary>
		/// Needs the reader already positioned on a row. GetOrdinal is called once per column, so
		/// all ten names below must exist, while the column order of the table does not matter.
		/// Permission values are kept as the raw integers, with no mapping to true or false.
		/// </summary>
		public void readFromReader (SqliteDataReader read)
		{
			id= read.GetInt32(read.GetOrdinal("id"));
			infoID = id;
			placeName = read.GetString(read.GetOrdinal("placeName"));
			placeLevel = read.GetInt32(read.GetOrdinal("placeLevel"));
			recruitPlayer = read.GetInt32(read.GetOrdinal("recruitPlayer"));
			byApplication = read.GetInt32(read.GetOrdinal("byApplication"));
			dissMember = read.GetInt32(read.GetOrdinal("dissMember"));
			changePlace = read.GetInt32(read.GetOrdinal("changePlace"));
			updateProcla = read.GetInt32(read.GetOrdinal("updateProcla"));
			transferPresident = read.GetInt32(read.GetOrdinal("transferPresident"));
			placeNum = read.GetInt32(read.GetOrdinal("placeNum"));
		}
	}
}
