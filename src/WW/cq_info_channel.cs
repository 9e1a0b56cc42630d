/*
 * Holds one chat channel row: id, channel name, level limit, word count, word and name colours,
 * and an index. readFromReader fills these from the reader's current row and copies id into the
 * inherited InfoID.
 */
using Mono.Data.Sqlite;
using UnityEngine;

namespace WW
{
    public class cq_info_channel : WWObject , IReadSql
    {
		private int id;
		private string channel;
		private int levelLimit;
		/// <summary>
		/// Not assigned in readFromReader, so it keeps the value it held before the call unless it
		/// is set through WordCount.
		/// </summary>
		private int wordCount;
		private string wordColor;
		private string nameColor;
		private int index;
		

		public int Id { get => id; set => id = value; }
		public string Channel { get => channel; set => channel = value; }
		public int LevelLimit { get => levelLimit; set => levelLimit = value; }
		public int WordCount { get => wordCount; set => wordCount = value; }
		public string WordColor { get => wordColor; set => wordColor = value; }
		public string NameColor { get => nameColor; set => nameColor = value; }
		public int Index { get => index; set => index = value; }

		/// <summary>
		/// Explicit interface implementation: it can only be called through an IReadSql reference,
		/// not on a cq_info_channel variable.
		/// </summary>
		void IReadSql.readFromReader(SqliteDataReader read)
		    {
                id = read.GetInt32(read.GetOrdinal("id"));
                this.InfoID = id;
                channel = read.GetString(read.GetOrdinal("channel"));
                levelLimit = read.GetInt32(read.GetOrdinal("levelLimit"));
                wordColor = read.GetString(read.GetOrdinal("wordColor"));
                nameColor = read.GetString(read.GetOrdinal("nameColor"));
                // Filled from the column named index.
                index = read.GetInt32(read.GetOrdinal("index"));
        }
	
	}
}
