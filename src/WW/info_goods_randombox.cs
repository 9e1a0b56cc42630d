/*
 * Random box item type built on PropProto. It adds use limits, a daily open count, opening
 * conditions and drop ids, plus an exchange score with its own drop list.
 */
namespace WW
{
	public class info_goods_randombox : PropProto, IReadSql
	{
		private int limitType;	//开启角色自身属性，0、无，1角色等级（开启条件配表）
		private int limitValue;	//上限值，不限0表示可以无限使用，例如1001等级开启
		private int onlyNum;	//单日开启次数（不需要技能判断），0表示无限次数
		private string openCondition;	//开启条件，支持多个删除相同个数，例如2-2|7-2
		private string dropID;	//掉落配置ID 
		private int exchangeScore;    //开启值，0表示不能使用
		private string exchangeDropID;	//兑换列表的array类型掉落表
		public int LimitType {
			get {
				return limitType;
			}
			set {
				limitType = value;
			}
		}
		public int LimitValue {
			get {
				return limitValue;
			}
			set {
				limitValue = value;
			}
		}
		public int OnlyNum {
			get {
				return onlyNum;
			}
			set {
				onlyNum = value;
			}
		}
		public string OpenCondition {
			get {
				return openCondition;
			}
			set {
				openCondition = value;
			}
		}
		public string DropID {
			get {
				return dropID;
			}
			set {
				dropID = value;
			}
		}
		public int ExchangeScore {
			get {
				return exchangeScore;
			}
			set {
				exchangeScore = value;
			}
		}
		public string ExchangeDropID {
			get {
				return exchangeDropID;
			}
			set {
				exchangeDropID = value;
			}
		}

		/// <summary>
		/// Fills the inherited sellPrice and isUsing, then reads openCondition, dropID,
		/// exchangeScore and exchangeDropID by column name.
		/// </summary>
		public override void readFromReaderExtra(Mono.Data.Sqlite.SqliteDataReader read)
		{
			sellPrice = read.GetString(read.GetOrdinal ("sellPrice"));
			isUsing = read.GetInt32(read.GetOrdinal ("isUsing"));
			// The open condition, drop id and exchange drop id stay as raw strings; this hook does
			// not split them.
			openCondition = read.GetString(read.GetOrdinal ("openCondition"));
			dropID = read.GetString(read.GetOrdinal ("dropID"));
			// exchangeScore is the only int read here besides isUsing.
			exchangeScore = read.GetInt32(read.GetOrdinal ("exchangeScore"));
			exchangeDropID = read.GetString(read.GetOrdinal ("exchangeDropID"));
		}	
	}
}
