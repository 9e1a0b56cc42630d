/*
 * Reads one role-creation row: the model id, the picture, the selectable job ids and the sex; the
 * id is stored only in the inherited infoID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using LitJson;
using System.Text;
using UTable = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>;

//**************************生物的基础属性
namespace WW
{
    public class info_role_create : WWObject, IReadSql
    {
        public int Model { get; set; }

        public string Pic { get; set; }

        public int[] ChooseJob { get; set; }

        public sex_type Sex { get; set; }

        public void readFromReader(SqliteDataReader read)
        {
            // Writes the row id to the warning log every time a row is read.
            Log.warn(read.GetInt32(read.GetOrdinal("id")));
            infoID = read.GetInt32(read.GetOrdinal("id"));
            Model = read.GetInt32(read.GetOrdinal("model"));
            Pic = read.GetString(read.GetOrdinal("pic"));
            // Job ids are split on '|' and empty pieces are dropped, so "1|2|" gives [1, 2].
            ChooseJob = UtilTools.splitInts(read.GetString(read.GetOrdinal("chooseJob")), '|', StringSplitOptions.RemoveEmptyEntries);
            // The stored integer is cast to sex_type without a range check.
            Sex = (sex_type)read.GetInt32(read.GetOrdinal("sex"));
        }
    }
}
