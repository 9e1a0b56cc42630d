/*
 * Holds one translation row as a map from language column name to text, filled from SQLite. getStr
 * returns the text for a requested language, or the Chinese entry when that language is not a key.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// 语言文件跟着换
/// </summary>
namespace WW
{
    public class info_translation : WWObject, WW.IReadSql
    {
        private Dictionary<String, String> values;

        private Dictionary<int, WW.IReadSql> languages;
        private info_languages infolanguages;
        private int sign;
        /// <summary>
        /// The language column names come from the info_languages table, where each entry's Remark
        /// names a column of this row. The loop stops once sign exceeds 2, so at most three columns
        /// are read, for sign values 0, 1 and 2.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            values = new Dictionary<String, String>();

            InfoID = read.GetInt32(read.GetOrdinal("id"));

            if (languages == null)
            {
                languages = GameData.getInstance.getTableAllData<info_languages>(TABLE_NAME.info_languages);

                foreach (info_languages info in languages.Values)
                {
                    if (sign > 2)
                    {
                        break;
                    }
                    infolanguages = GameData.getInstance.getTableByID<info_languages>(TABLE_NAME.info_languages, info.InfoID);
                    string values2 = read.GetString(read.GetOrdinal(infolanguages.Remark));
                    values.Add(infolanguages.Remark, values2);
                    ++sign;
                }
            }
        }

        /// <summary>
        /// If tran is not a key, the lookup falls back to "Chinese". A row loaded without that
        /// column makes the fallback throw KeyNotFoundException.
        /// </summary>
        public String getStr(String tran)
        {
            if (values.ContainsKey(tran))
            {
                return values[tran];
            }
            return values["Chinese"];
        }

    }
}
