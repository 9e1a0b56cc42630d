/*
 * Holds one row that pairs a card info id and a star level with a prop string. readFromReader
 * fills the four fields by column name and copies id into infoID.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data.Common;
using LitJson;
namespace WW
{
	/// <summary>
	/// Infotable info_card_staratt		卡牌升星增加的属性	
	/// </summary>
	public class info_card_staratt : WWObject ,IReadSql
	{
		private int id;	
		private int cardInfoId;	
		private int starLv;	
		private string prop;		
		
		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		public int CardInfoId {
			get {
				return cardInfoId;
			}
			set {
				cardInfoId = value;
			}
		}

		public int StarLv {
			get {
				return starLv;
			}
			set {
				starLv = value;
			}
		}

		public string Prop {
			get {
				return prop;
			}
			set {
				prop = value;
			}
		}

        public void readFromReader(SqliteDataReader read)
        {
            this.id = read.GetInt32(read.GetOrdinal("id"));
            this.infoID = this.id;
            // cardInfoId is kept as a number only; this class does not look the card up.
            this.cardInfoId = read.GetInt32(read.GetOrdinal("cardInfoId"));
            this.starLv = read.GetInt32(read.GetOrdinal("starLv"));
            // prop is kept as the raw column text, and nothing here parses it.
            this.prop = read.GetString(read.GetOrdinal("prop"));
        }
	}
}
