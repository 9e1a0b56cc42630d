/*
 * Maps one row of the system error table to an object. readFromReader copies each column into its
 * field by column name and sets the inherited infoID to the row's id. Per the field notes, the
 * fields describe a message tied to a command and key, with its severity, language mode, the kind
 * of UI element it updates, its text and its source type.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    /// <summary>
    /// 系统_错误描述
    /// </summary>
    public class system_error : WWObject, IReadSql
    {
        // id,cmd,key,isSuccess,type,operation,updateType,content,sendType
        //编号
        private Int32 id;
        //命令
        private String cmd;
        //键值
        private String key;
        //是否成功
        private Boolean isSuccess;
        //类型0：成功 1：WARN，2：ERROR
        private int type;
        //0：中文 1：英文 2：中/英
        private int operation;
        //更新类型：0：SystemError,1:Label 2:button 3:Toggle  4:GameObject 5:Text 6:Title
        private int updateType;
        //内容 0:中英系统错误描述
        private String content;
        //0.自建CONST 1.老系统 2. json 3.EN
        private int sendType;

        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Cmd
        {
            get { return cmd; }
            set { cmd = value; }
        }

        public String Key
        {
            get { return key; }
            set { key = value; }
        }

        public Boolean IsSuccess
        {
            get { return isSuccess; }
            set { isSuccess = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public int Operation
        {
            get { return operation; }
            set { operation = value; }
        }

        public int UpdateType
        {
            get { return updateType; }
            set { updateType = value; }
        }

        public String Content
        {
            get { return content; }
            set { content = value; }
        }


        public int SendType
        {
            get { return sendType; }
            set { sendType = value; }
        }

        /// <summary>
        /// Every column is read without a NULL check, so each is expected to hold a value. id is
        /// also copied into infoID so the inherited identifier matches the row key.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            cmd = read.GetString(read.GetOrdinal("cmd"));
            key = read.GetString(read.GetOrdinal("key"));
            isSuccess = read.GetBoolean(read.GetOrdinal("isSuccess"));
            type = read.GetInt32(read.GetOrdinal("type"));
            operation = read.GetInt32(read.GetOrdinal("operation"));
            updateType = read.GetInt32(read.GetOrdinal("updateType"));
            // sendType is read before content. The order of reads does not matter, because each
            // column is looked up by name through GetOrdinal.
            sendType = read.GetInt32(read.GetOrdinal("sendType"));
            content = read.GetString(read.GetOrdinal("content"));
        }
    }
}
