/*
 * Holds one row of the currency and experience goods table and fills itself from the current row
 * of an open SQLite reader. The caller must move the reader onto a row before calling
 * readFromReader. That method looks up each column by name, converts it and stores it through the
 * matching property setter, and also copies the id into the inherited infoID. After loading, every
 * value is reached through plain get/set properties.
 */
using System;
using UnityEngine;
using Mono.Data.Sqlite;
using System.Text;
namespace WW
{
	/// <summary>  
	///是否虚拟物品(货币、经验):1是；2否
	/// </summary>
	public class cq_info_goods_coin : WWObject,IReadSql
	{
		//id
		private int id;
		//名称
		private string name;
		//图片
		private string pic;
		//描述
		private string desc;
		//是否显示在列表:1显示；2不显示
		private int isShow;
		//类型:1经验；2金币；3钻石；4绑定钻石；5点券；6勋章
		private int type;
		//详细类型:1经验；2金币；3钻石；4绑定钻石；5点券；6勋章
		private int smallType;
		//品质:1白；2绿；3蓝；4紫；5橙；6红
		private int quality;
		//数量
		private int num;
		//背包类型(1 装备 2 普通 3 交易 4 属性资源 5 材料 6 可合成 7 道具 8 个人):1装备；2普通；3交易；4属性资源；5材料；6可合成；7道具；8个人
		private int belongBag;
		//物品等级
		private int level;

		/// <summary>
		/// Every property in this class is a bare get/set over its private field with no checks, so
		/// a value set later simply replaces the loaded one.
		/// </summary>
		public int Id
		{
			set { this.id = value; }
			get { return this.id; }
		}

		public string Name
		{
			set { this.name = value; }
			get { return this.name; }
		}

		public string Pic
		{
			set { this.pic = value; }
			get { return this.pic; }
		}

		public string Desc
		{
			set { this.desc = value; }
			get { return this.desc; }
		}

		public int IsShow
		{
			set { this.isShow = value; }
			get { return this.isShow; }
		}

		public int Type
		{
			set { this.type = value; }
			get { return this.type; }
		}

		public int SmallType
		{
			set { this.smallType = value; }
			get { return this.smallType; }
		}

		public int Quality
		{
			set { this.quality = value; }
			get { return this.quality; }
		}

		public int Num
		{
			set { this.num = value; }
			get { return this.num; }
		}

		public int BelongBag
		{
			set { this.belongBag = value; }
			get { return this.belongBag; }
		}

		public int Level
		{
			set { this.level = value; }
			get { return this.level; }
		}

		/// <summary>
		/// Columns are looked up by name through GetOrdinal, so the column order of the table does
		/// not matter, but all eleven named columns must be present in the reader.
		/// </summary>
		public void readFromReader (SqliteDataReader read)
		{
			Id= read.GetInt32(read.GetOrdinal("id"));
			// Mirrors Id into infoID, which is inherited from WWObject; once the row is loaded,
			// both hold the same number.
			infoID = Id;
			Name = read.GetString(read.GetOrdinal("name"));
			Pic = read.GetString(read.GetOrdinal("pic"));
			Desc = read.GetString(read.GetOrdinal("desc"));
			IsShow = read.GetInt32(read.GetOrdinal("isShow"));
			Type = read.GetInt32(read.GetOrdinal("type"));
			SmallType = read.GetInt32(read.GetOrdinal("smallType"));
			Quality = read.GetInt32(read.GetOrdinal("quality"));
			Num = read.GetInt32(read.GetOrdinal("num"));
			BelongBag = read.GetInt32(read.GetOrdinal("belongBag"));
			Level = read.GetInt32(read.GetOrdinal("level"));
		}
	}
}
