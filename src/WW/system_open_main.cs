/*
 * Maps one row of the main-page opening table to an object: a name, picture file name, opening
 * level, function name, and a type that the field note links to system_setting entries of type
 * system_open_main. readFromReader copies each column by name and sets the inherited infoID to id.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    /// <summary>
    /// 系统_主页开启
    /// </summary>
    public class system_open_main : WWObject, IReadSql
    {
        // id,name,pic,openLevel,functionName
        //编号
        private Int32 id;
        //名称
        private String name;
        //图片文件名
        private String pic;
        //开启等级
        private int openLevel;
        //对应的功能名
        private String functionName;
        // type 与 system_setting type="system_open_main"
        private int type;

        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public String Pic
        {
            get { return pic; }
            set { pic = value; }
        }

        public int OpenLevel
        {
            get { return openLevel; }
            set { openLevel = value; }
        }

        public String FunctionName
        {
            get { return functionName; }
            set { functionName = value; }
        }

        /// <summary>
        /// Every column here is read without an IsDBNull check, unlike the optional columns in
        /// PropProto, so rows are expected to be complete.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            name = read.GetString(read.GetOrdinal("name"));
            pic = read.GetString(read.GetOrdinal("pic"));
            type = read.GetInt32(read.GetOrdinal("type"));
            openLevel = read.GetInt32(read.GetOrdinal("openLevel"));
            functionName = read.GetString(read.GetOrdinal("functionName"));
        }
    }
}
