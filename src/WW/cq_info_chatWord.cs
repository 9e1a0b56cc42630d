/*
 * Holds one chat word row: readFromReader reads id, type, color and canHit from the reader's
 * current row and copies id into the inherited InfoID.
 */
using Mono.Data.Sqlite;
using UnityEngine;

namespace WW
{
    public class cq_info_chatWord : WWObject, IReadSql
    {
		private int id;
		private int type;
		private string color;
		private int canHit;
		

		public int Id { get => id; set => id = value; }
		public int Type { get => type; set => type = value; }
		public string Color { get => color; set => color = value; }
		public int CanHit { get => canHit; set => canHit = value; }

		/// <summary>
		/// Explicit interface implementation, so it can only be called through an IReadSql
		/// reference.
		/// </summary>
		void IReadSql.readFromReader(SqliteDataReader read)
		    {
                Id = read.GetInt32(read.GetOrdinal("id"));
                InfoID = Id;
                type = read.GetInt32(read.GetOrdinal("type"));
                color = read.GetString(read.GetOrdinal("color"));
                canHit = read.GetInt32(read.GetOrdinal("canHit"));
        	}
	
	}
}
