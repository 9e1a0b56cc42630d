/*
 * Holds one row of the activity level table read from SQLite. Integer columns are copied directly,
 * reward is parsed into a single TypeValueFloat with '|' as separator, and Id is mirrored into the
 * inherited infoID.
 */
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
	//10 贵族礼包信息 （展示合并）
	//11 贵族派对活动相关信息
	//12 转盘抽奖物品信息
	//13 贵族权限展示表
	//15 限时商店配置表
	public class info_activity_level : WWObject, IReadSql
	{
		private int id;
		private int type;
		private int smallType;
		private int title;
		private int content;
		private int level;
		/// <summary>
		/// A single TypeValueFloat per row, produced by splitTypeValueFloatSingle, so each level
		/// row carries one reward value.
		/// </summary>
		private TypeValueFloat reward;
		private string clientTipPic;
		private int timeType;

		public int Id {
			get{ return id; }
			set{ id = value;}
		}
		public int Type {
			get{ return type; }
			set{ type = value;}
		}
		public int SmallType {
			get{ return smallType; }
			set{ smallType = value;}
		}
		public int Title {
			get{ return title; }
			set{ title = value;}
		}
		public int Content{
			get{ return content; }
			set{ content = value;}
		}
		public int Level {
			get{ return level; }
			set{ level = value;}
		}
		public TypeValueFloat Reward{
			get{ return reward; }
			set{ reward = value;}
		}
		public string ClientTipPic {
			get{ return clientTipPic; }
			set{ clientTipPic = value;}
		}
		public int TimeType{
			get{ return timeType; }
			set{ timeType = value;}
		}

		public void readFromReader (SqliteDataReader read)
		{
			// Columns are found by name, so their order in the table does not matter, but each
			// must exist.
			Id = read.GetInt32 (read.GetOrdinal ("id"));
			infoID = Id;
			Type = read.GetInt32 (read.GetOrdinal ("type"));
			SmallType = read.GetInt32 (read.GetOrdinal ("smallType"));
			Title = read.GetInt32 (read.GetOrdinal ("title"));
			Content = read.GetInt32 (read.GetOrdinal ("content"));
			Level = read.GetInt32 (read.GetOrdinal ("level"));
			Reward = UtilTools.splitTypeValueFloatSingle (read.GetString (read.GetOrdinal ("reward")), '|');
			ClientTipPic = read.GetString (read.GetOrdinal ("clientTipPic"));
			TimeType = read.GetInt32 (read.GetOrdinal ("timeType"));
		}
	}
}
