/*
 * Holds one cup reward row: a battle type, a win count, an optional extra-reward id, and a reward
 * description kept both as parsed TypeValue entries and as the original text.
 */
namespace WW
{
	public class info_cup_reward:WWObject, IReadSql {
		private int id;	//物品的编号
		private int battleType;	//战斗类型
		private int winNum;	//胜利次数（战斗类型为周连胜时，与次数有关）
		private int customInfoId;	//额外奖励表id(配置表id，为0表示无额外奖励)
		private System.Collections.Generic.List<TypeValue> rewardDesc;	//奖励描述
		private System.Collections.Generic.List<TypeValue> rewards;
		private string rewardDescStr;
    	public int Id {
     		get { return id;}
        	set { id = value;}
        }

    	public int BattleType {
     		get { return battleType;}
        	set { battleType = value;}
        }

    	public int WinNum {
     		get { return winNum;}
        	set { winNum = value;}
        }

    	public int CustomInfoId {
     		get { return customInfoId;}
        	set { customInfoId = value;}
        }

    	public System.Collections.Generic.List<TypeValue> RewardDesc {
     		get { return rewardDesc;}
        	set { rewardDesc = value;}
        }

    	public System.Collections.Generic.List<TypeValue> Rewards {
     		get { return rewards;}
        	set { rewards = value;}
        }

    	public string RewardDescStr {
     		get { return rewardDescStr;}
        	set { rewardDescStr = value;}
        }



		/// <summary>
		/// Reads every column by name and copies the id into the inherited infoID.
		/// </summary>
		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read){
			Id = read.GetInt32(read.GetOrdinal ("id"));
			infoID = Id;
			BattleType = read.GetInt32(read.GetOrdinal ("battleType"));
			WinNum = read.GetInt32(read.GetOrdinal ("winNum"));
			CustomInfoId = read.GetInt32(read.GetOrdinal ("customInfoId"));
			// Passes the description text to UtilTools.splitTypeValue, with '|' and '#' as the two
			// separator characters, to build the TypeValue list.
			RewardDesc = UtilTools.splitTypeValue<System.Collections.Generic.List<TypeValue>>(read.GetString(read.GetOrdinal ("rewardDesc")), '|', '#');
			// Reads the same rewardDesc column again to keep the unparsed string alongside the
			// list.
			RewardDescStr = read.GetString(read.GetOrdinal ("rewardDesc"));
		}
	}
}
