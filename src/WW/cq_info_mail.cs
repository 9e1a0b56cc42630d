/*
 * Holds one mail template row from an open SQLite reader. The row holds an identifying name, a
 * sender, a title and body, a numeric content value, a keep time, and three integer flags for
 * showing rewards and translating the title and body. readFromReader looks up each column by name,
 * writes the private fields directly and mirrors id into the inherited InfoID. The reader must
 * already be on a row.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Text;
namespace WW
{
	public class cq_info_mail : WWObject,IReadSql
	{
		//邮件id
		private int id;
		//邮件标识（用于获取是否显示）
		private string name;
		//发件人（预留，客户端不读取）
		private string from;
		//邮件标题
		private string title;
		//邮件内容
		private string content;
		//邮件内容（用于获取道具ID）
		private int contentNum;
		//保留时间：0：永久保留：资源或时间数字
		private int time;
		//是否展示背包中道具
		private int isShowRewards;
		//标题是否翻译
		private int titleTran;
		//内容是否翻译
		private int contentTran;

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

		public string From
		{
			set { this.from = value; }
			get { return this.from; }
		}

		public string Title
		{
			set { this.title = value; }
			get { return this.title; }
		}

		public string Content
		{
			set { this.content = value; }
			get { return this.content; }
		}

		public int ContentNum
		{
			set { this.contentNum = value; }
			get { return this.contentNum; }
		}

		public int Time
		{
			set { this.time = value; }
			get { return this.time; }
		}

		public int IsShowRewards
		{
			set { this.isShowRewards = value; }
			get { return this.isShowRewards; }
		}

		public int TitleTran
		{
			set { this.titleTran = value; }
			get { return this.titleTran; }
		}

		public int ContentTran
		{
			set { this.contentTran = value; }
			get { return this.contentTran; }
		}

		public void readFromReader (SqliteDataReader read)
		{
			id= read.GetInt32(read.GetOrdinal("id"));
			InfoID = id;
			name= read.GetString(read.GetOrdinal("name"));
			// The column is named from; GetOrdinal only matches this name against the result set,
			// so it must appear among the selected columns.
			from= read.GetString(read.GetOrdinal("from"));
			title= read.GetString(read.GetOrdinal("title"));
			content= read.GetString(read.GetOrdinal("content"));
            contentNum = read.GetInt32(read.GetOrdinal("contentNum"));
            // time is kept as the raw integer; nothing in this class turns it into a duration or a
            // date.
            time = read.GetInt32(read.GetOrdinal("time"));
            isShowRewards = read.GetInt32(read.GetOrdinal("isShowRewards"));
            titleTran = read.GetInt32(read.GetOrdinal("titleTran"));
            contentTran = read.GetInt32 (read.GetOrdinal ("contentTran"));
		}
	}
}
