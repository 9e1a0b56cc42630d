/*
 * Holds one row of the activity configuration table read from SQLite. readFromReader copies
 * columns by name into the properties and mirrors Id into the inherited infoID. It turns encoded
 * text columns into TypeValueFloat values with UtilTools.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace WW
{
	//1 促销折扣活动
	//2 溢值赠品活动
	//3 发送独家信息
	//4 发送体力购买信息
	//5 VIP 充值表
	//6 充值返利
	//7 充值返钻石
	//8 首冲礼包四
	//9 累计充值活动中的展示列表
	//10 贵族礼包信息
	//11 贵族派对活动相关信息
	//12 转盘抽奖物品信息
	//13 贵族权限展示表
	//15 限时商店配置表
	public class info_activity : WWObject, IReadSql
	{
		private int id;
		private int title;
		private int content;
		private int type;
		private int smallType;
		/// <summary>
		/// Parsed from text as a single TypeValueFloat with '|' as separator; reward below is built
		/// the same way.
		/// </summary>
		private TypeValueFloat rewardConditionText;
		/// <summary>
		/// Kept as raw text; the same column is also split into conditionList.
		/// </summary>
		private string endCondition;
		private TypeValueFloat reward;
		/// <summary>
		/// These times are kept as the stored strings and are not parsed in this class.
		/// </summary>
		private string noticeTime;
		private string beginTime;
		private string endTime;
		private string beginTimeHour;
		private string endTimeHour;
		private int timeType;
		private int serversDay;
		private int serverGroupID;
		private int serverID;
		private int sort;
		private int isShow;
		private string clientTipPic;
		private string taskOpen;
		/// <summary>
		/// Built from the endCondition column with '|' and '#' separators, not from a column of its
		/// own.
		/// </summary>
		private List<TypeValueFloat> conditionList;

		public int Id {
			get{ return id; }
			set{ id = value;}
		}

		public int Title {
			get{ return title; }
			set{ title = value;}
		}

		public int Content {
			get{ return content; }
			set{ content = value;}
		}

		public int Type {
			get{ return type; }
			set{ type = value;}
		}

		public int SmallType {
			get{ return smallType; }
			set{ smallType = value;}
		}

		public TypeValueFloat RewardConditionText
		{
			get{ return rewardConditionText; }
			set{ rewardConditionText = value;}
		}

		public string EndCondition{
			get{ return endCondition; }
			set{ endCondition = value;}
		}

		public TypeValueFloat Reward
		{
			get{ return reward; }
			set{ reward = value;}
		}

		public string NoticeTime
		{
			get{ return noticeTime; }
			set{ noticeTime = value;}
		}

		public string BeginTime
		{
			get{ return beginTime; }
			set{ beginTime = value;}
		}

		public string EndTime
		{
			get{ return endTime; }
			set{ endTime = value;}
		}

		public string BeginTimeHour
		{
			get{ return beginTimeHour; }
			set{ beginTimeHour = value;}
		}

		public string EndTimeHour
		{
			get{ return endTimeHour; }
			set{ endTimeHour = value;}
		}

		public int TimeType {
			get{ return timeType; }
			set{ timeType = value;}
		}

		public int ServersDay{
			get{ return serversDay; }
			set{ serversDay = value;}
		}

		public int ServerGroupID {
			get{ return serverGroupID; }
			set{ serverGroupID = value;}
		}
		public int ServerID
		{
			get{ return serverID; }
			set{ serverID = value;}
		}

		public int Sort {
			get{ return sort; }
			set{ sort = value;}
		}
		public int IsShow{
			get{ return isShow; }
			set{ isShow = value;}
		}

		public string ClientTipPic {
			get{ return clientTipPic; }
			set{ clientTipPic = value;}
		}

		public string TaskOpen {
			get{ return taskOpen; }
			set{ taskOpen = value;}
		}

		public List<TypeValueFloat> ConditionList {
			get{ return conditionList; }
			set{ conditionList = value;}
		}

		public void readFromReader (SqliteDataReader read)
		{
			// Columns are found by name through GetOrdinal, so column order in the table does not
			// matter, but every listed column must exist.
			Id = read.GetInt32 (read.GetOrdinal ("id"));
			// infoID, declared in WWObject, gets the same row id as Id.
			infoID = Id;
			Title = read.GetInt32 (read.GetOrdinal ("title"));
			Content = read.GetInt32 (read.GetOrdinal ("content"));
			Type = read.GetInt32 (read.GetOrdinal ("type"));
			SmallType = read.GetInt32 (read.GetOrdinal ("smallType"));
			RewardConditionText = UtilTools.splitTypeValueFloatSingle (read.GetString(read.GetOrdinal("rewardConditionText")), '|');
			EndCondition = read.GetString (read.GetOrdinal ("endCondition"));
			Reward = UtilTools.splitTypeValueFloatSingle (read.GetString (read.GetOrdinal ("reward")), '|');
			NoticeTime = read.GetString (read.GetOrdinal ("noticeTime"));
			BeginTime = read.GetString (read.GetOrdinal ("beginTime"));
			EndTime = read.GetString (read.GetOrdinal ("endTime"));
			BeginTimeHour = read.GetString (read.GetOrdinal ("beginTimeHour"));
			EndTimeHour = read.GetString (read.GetOrdinal ("endTimeHour"));
			TimeType = read.GetInt32 (read.GetOrdinal ("timeType"));
			ServersDay = read.GetInt32 (read.GetOrdinal ("serversDay"));
			ServerGroupID = read.GetInt32 (read.GetOrdinal ("serverGroupID"));
			ServerID = read.GetInt32 (read.GetOrdinal ("serverID"));
			Sort = read.GetInt32 (read.GetOrdinal ("sort"));
			IsShow = read.GetInt32 (read.GetOrdinal ("isShow"));
			ClientTipPic = read.GetString (read.GetOrdinal ("clientTipPic"));
			TaskOpen = read.GetString (read.GetOrdinal ("taskOpen"));
			// endCondition is read a second time here: EndCondition keeps the raw text and
			// ConditionList holds it split by '|' and '#'.
			ConditionList = UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("endCondition")), '|', '#');
		}
	}
}
