/*
 * Holds one charge row. readFromReader reads id, name, type, diamond amount, price, the first-time
 * and regular reward diamonds, exp, icon, desc, the isGM flag and the store id from the reader's
 * current row. It also copies id into the inherited InfoID. The numeric columns are read as ints
 * and the text columns as strings, with no checks or conversions between them.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    public class cq_info_charge : WWObject, IReadSql
    {
		private int id;
		private string name;
		private int type;
		private int diamond;
		private int price;
		private int firstRewardDiamond;
		private int rewardDiamond;
		private int exp;
		private string icon;
		private string desc;
		/// <summary>
		/// Int column read as is; the class gives no meaning to particular values.
		/// </summary>
		private int isGM;
		/// <summary>
		/// Kept as the raw string from the appStoreID column.
		/// </summary>
		private string appStoreID;
		

		public int Id { get => id; set => id = value; }
		public string Name { get => name; set => name = value; }
		public int Type { get => type; set => type = value; }
		public int Diamond { get => diamond; set => diamond = value; }
		public int Price { get => price; set => price = value; }
		public int FirstRewardDiamond { get => firstRewardDiamond; set => firstRewardDiamond = value; }
		public int RewardDiamond { get => rewardDiamond; set => rewardDiamond = value; }
		public int Exp { get => exp; set => exp = value; }
		public string Icon { get => icon; set => icon = value; }
		public string Desc { get => desc; set => desc = value; }
		public int IsGM { get => isGM; set => isGM = value; }
		public string AppStoreID { get => appStoreID; set => appStoreID = value; }
		

		/// <summary>
		/// Each value is looked up by column name with GetOrdinal and read through its property
		/// with the getter matching its type. A lookup that throws stops the remaining assignments.
		/// </summary>
		public void readFromReader(SqliteDataReader read)
		    {
                Id = read.GetInt32(read.GetOrdinal("id"));
                // Copies the key into the base class's InfoID so both hold the same id.
                InfoID = Id;
                Name = read.GetString(read.GetOrdinal("name"));
                Type = read.GetInt32(read.GetOrdinal("type"));
                Diamond = read.GetInt32(read.GetOrdinal("diamond"));
                Price = read.GetInt32(read.GetOrdinal("price"));
                FirstRewardDiamond = read.GetInt32(read.GetOrdinal("firstRewardDiamond"));
                RewardDiamond = read.GetInt32(read.GetOrdinal("rewardDiamond"));
                Exp = read.GetInt32(read.GetOrdinal("exp"));
                Icon = read.GetString(read.GetOrdinal("icon"));
                Desc = read.GetString(read.GetOrdinal("desc"));
                IsGM = read.GetInt32(read.GetOrdinal("isGM"));
                AppStoreID = read.GetString(read.GetOrdinal("appStoreID"));
            }
	
	}
}
