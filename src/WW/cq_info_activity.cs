/*
 * Holds one row of the activity configuration table. readFromReader reads each named column of the
 * reader's current row into a field through its property, and copies the id into the inherited
 * InfoID. The reader must already be on a row when it is called. Nothing is parsed: titles, time
 * columns, reward and task text stay as the raw strings the table holds, and interpreting them is
 * left to callers. Every property is a plain get/set over its field, so loaded values can be
 * overwritten afterwards.
 */
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;

namespace WW
{
    /// <summary>
    /// Implements IReadSql, whose readFromReader fills this instance from a single reader row.
    /// </summary>
    public class cq_info_activity : WWObject, IReadSql
    {
        /// <summary>
        /// Row key taken from the id column; readFromReader also copies it into InfoID.
        /// </summary>
        private int id;

        /// <summary>
        /// 标题
        /// </summary>
        private string title;

        /// <summary>
        /// 活动内容面板
        /// </summary>
        private string content;

        /// <summary>
        /// 活动大类
        /// </summary>
        private int type;

        /// <summary>
        /// 活动小类
        /// </summary>
        private int smallType;

        /// <summary>
        /// 结束条件
        /// </summary>
        private string endCondition;

        /// <summary>
        /// 奖励内容
        /// </summary>
        private string reward;

        /// <summary>
        /// 通知时间
        /// </summary>
        private string noticeTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private string beginTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private string endTime;

        /// <summary>
        /// 每天活动开始时间
        /// </summary>
        private string beginTimeHour;

        /// <summary>
        /// 每天活动结束时间
        /// </summary>
        private string endTimeHour;

        /// <summary>
        /// 服务器开启条件-几个服务器
        /// </summary>
        private int serverID;

        /// <summary>
        /// 排序用
        /// </summary>
        private int sort;

        /// <summary>
        /// 活动界面Content下标
        /// </summary>
        private int isShow;

        /// <summary>
        /// 客户端活动图片资源名称
        /// </summary>
        private string clientTipPic;

        /// <summary>
        /// 开启任务活动
        /// </summary>
        private string taskOpen;

        /// <summary>
        /// 关联数据库周推荐活多类型对应值
        /// </summary>
        private int isJoin;

        public int Id { get => id; set => id = value; }
        public string Title { get => title; set => title = value; }
        public string Content { get => content; set => content = value; }
        public int Type { get => type; set => type = value; }
        public int SmallType { get => smallType; set => smallType = value; }
        public string EndCondition { get => endCondition; set => endCondition = value; }
        public string Reward { get => reward; set => reward = value; }
        public string NoticeTime { get => noticeTime; set => noticeTime = value; }
        public string BeginTime { get => beginTime; set => beginTime = value; }
        public string EndTime { get => endTime; set => endTime = value; }
        public string BeginTimeHour { get => beginTimeHour; set => beginTimeHour = value; }
        public string EndTimeHour { get => endTimeHour; set => endTimeHour = value; }
        public int ServerID { get => serverID; set => serverID = value; }
        public int Sort { get => sort; set => sort = value; }
        public int IsShow { get => isShow; set => isShow = value; }
        public string ClientTipPic { get => clientTipPic; set => clientTipPic = value; }
        public string TaskOpen { get => taskOpen; set => taskOpen = value; }
        /// <summary>
        /// 关联数据库周推荐活多类型对应值
        /// </summary>
        public int IsJoin { get => isJoin; set => isJoin = value; }

        /// <summary>
        /// Each value is looked up by column name with GetOrdinal, so the query's column order does
        /// not matter. It is read with GetInt32 for int fields and GetString for string fields.
        /// Assignments run top to bottom, so if one lookup throws, the fields before it hold the
        /// new row and the ones after it keep their earlier values.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            // Copy the key into the base class right after reading it, so InfoID and Id carry the
            // same number.
            this.InfoID = Id;
            Title = read.GetString(read.GetOrdinal("title"));
            Content = read.GetString(read.GetOrdinal("content"));
            Type = read.GetInt32(read.GetOrdinal("type"));
            SmallType = read.GetInt32(read.GetOrdinal("smallType"));
            EndCondition = read.GetString(read.GetOrdinal("endCondition"));
            Reward = read.GetString(read.GetOrdinal("reward"));
            // The notice, begin and end times are kept as unparsed strings.
            NoticeTime = read.GetString(read.GetOrdinal("noticeTime"));
            BeginTime = read.GetString(read.GetOrdinal("beginTime"));
            EndTime = read.GetString(read.GetOrdinal("endTime"));
            // The daily hour window is stored apart from the overall begin/end pair above and is
            // also left as text.
            BeginTimeHour = read.GetString(read.GetOrdinal("beginTimeHour"));
            EndTimeHour = read.GetString(read.GetOrdinal("endTimeHour"));
            ServerID = read.GetInt32(read.GetOrdinal("serverID"));
            Sort = read.GetInt32(read.GetOrdinal("sort"));
            IsShow = read.GetInt32(read.GetOrdinal("isShow"));
            ClientTipPic = read.GetString(read.GetOrdinal("clientTipPic"));
            TaskOpen = read.GetString(read.GetOrdinal("taskOpen"));
            // The lookup name here starts with a capital I, unlike the camel-case names above.
            IsJoin = read.GetInt32(read.GetOrdinal("IsJoin"));
        }
    }
}
