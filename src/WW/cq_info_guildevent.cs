/*
 * Holds one guild event row (a name, a gained value and a description), read by readFromReader
 * from the current row of an open SQLite reader, with id mirrored into infoID.
 */
using System;
using UnityEngine;
using Mono.Data.Sqlite;
using System.Text;
namespace WW
{
	public class cq_info_guildevent : WWObject,IReadSql
	{
		//id
		private int id;
		//类型
		private string name;
		//获得值
		private int valueNum;
		//描述
		private string desc;

		public int Id
		{
			set { this.id = value; }
			get { return this.id; }
		}

		/// <summary>
		/// Type reads and writes the name field, so it returns the text of the name column.
		/// </summary>
		public string Type
		{
			set { this.name = value; }
			get { return this.name; }
		}

		public int ValueNum
		{
			set { this.valueNum = value; }
			get { return this.valueNum; }
		}

		public string Desc
		{
			set { this.desc = value; }
			get { return this.desc; }
		}

		public void readFromReader (SqliteDataReader read)
		{
			id= read.GetInt32(read.GetOrdinal("id"));
			infoID = id;
			name = read.GetString(read.GetOrdinal("name"));
			valueNum = read.GetInt32(read.GetOrdinal("valueNum"));
			desc = read.GetString(read.GetOrdinal("desc"));
		}
	}
}
