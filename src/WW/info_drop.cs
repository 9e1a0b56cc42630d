/*
 * Loads one drop table row and splits its card id list. It then checks each id against the
 * info_card_new table and logs an error for each one that GameData cannot find.
 */
using System;
using UnityEngine;

namespace WW
{
	public class info_drop : WWObject, IReadSql
	{
		private int id;	//编号
		private string desc;	//掉落描述
		private int[] dropList;	//掉落表 info_card_new
		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read)
		{
			id = read.GetInt32(read.GetOrdinal("id"));
			infoID = id;
			desc = read.GetString(read.GetOrdinal("desc"));
			dropList = UtilTools.splitInts(read.GetString(read.GetOrdinal("dropList")), '|', StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in dropList)
            {
				// A missing card only logs an error; the row still loads, and that id stays in
				// dropList.
				if (GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, item) == null)
                {
					Debug.LogError("掉落表的数据错误 info_drop id "+id + " desc "+ desc  + " infoId "+item);
                }
            }
		}

	}
}
