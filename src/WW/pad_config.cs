/*
 * Holds one configuration row: an integer id plus text for a key, its value, a description, a
 * value type name and a class name. readFromReader fills all six fields by column name from the
 * current SqliteDataReader row and mirrors the id into the base InfoID. Values stays a raw string;
 * turning it into the type named by Type is left to the code that reads it.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace WW
{
    public class pad_config : WWObject, IReadSql
	{
        private int id; //编号

        private string key; //键

        private string values; //值

        private string desc; //描述

        private string type; //值类型

        private string clasz; //类型

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }

        public string Desc
        {
            get
            {
                return desc;
            }
            set
            {
                desc = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string Clasz
        {
            get
            {
                return clasz;
            }
            set
            {
                clasz = value;
            }
        }

        #region IReadSql implementation
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32 (read.GetOrdinal ("id"));
			// InfoID copies id as soon as it is read.
			InfoID=id;
			key = read.GetString (read.GetOrdinal ("key"));
			// Every column after id, including values, is read as text, so numeric settings arrive
			// as strings such as "10" and need parsing by whatever uses them.
			values = read.GetString (read.GetOrdinal ("values"));
            desc = read.GetString (read.GetOrdinal ("desc"));
			type = read.GetString (read.GetOrdinal ("type"));
			clasz = read.GetString (read.GetOrdinal ("clasz"));
		}
		#endregion
	}
}
