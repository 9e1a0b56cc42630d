/*
 * Bundles one card's base row with its per-level rows: the constructor pulls the info_card_new
 * entry by id from GameData and indexes the matching info_card_att rows by level for getAttData.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data.Common;
using System.Collections.Generic;
using LitJson;
namespace WW
{
	/// <summary>
	/// Infotable info_card 卡牌数据
	/// </summary>
	public class info_card : WWObject ,IReadSql
	{
		private info_card_new infoData;
		private Dictionary<int,info_card_att> attData = new Dictionary<int, info_card_att>();

		public info_card(int infoId)
		{
			infoData = GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, infoId);
			attData.Clear ();
			// Scans every info_card_att row and keeps those whose CardInfoId equals infoId;
			// Dictionary.Add throws if two of them share a Level.
			foreach (info_card_att d in GameData.getInstance.getTableAllData(TABLE_NAME.info_card_att).Values) {
				if (d.CardInfoId == infoId) {
					attData.Add (d.Level, d);
				}
			}
		}

		/// <summary>
		/// Returns null for a level with no row, for example getAttData(99) when no row of this
		/// card has Level 99.
		/// </summary>
		public info_card_att getAttData(int level)
		{
			if (attData.ContainsKey (level)) {
				return attData[level];
			} else {
				return null;
			}
		}

		public info_card_new InfoData {
			get {
				return infoData;
			}
			set {
				infoData = value;
			}
		}

        public void readFromReader(SqliteDataReader read)
        {
           
        }
	}
}
