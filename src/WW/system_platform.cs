/*
 * Maps one row of the platform table. It holds the platform's name and real id, the digest used to
 * check user operations, its server group, statistics identifiers, operator, how the user id is
 * obtained, whether a package download is needed, a URL and a property string. readFromReader
 * copies each column by name into its field and sets the inherited infoID to id.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    /// <summary>
    /// 平台 
    /// </summary>
    public class system_platform : WWObject, IReadSql
    {
        // id,name,realId,platfromMd5,serverGroupId,biType,biSnid,biClientId,biGameId,operationId,getIdType,downloadType,url,properties
        //编号
        private Int32 id;
        //名称
        private String name;
        //真实编号
        private String realId;
        //平台Md5码用来verify用户的请求操作是否有权限。用户操作有很多种，如更改角色名、获取奖励、支付下单等，该Md5码会对用户操作进行校验。
        private String platfromMd5;
        //服务器群编号
        private int serverGroupId;
        //统计类型
        private int biType;
        //统计平台的gid
        private int biSnid;
        //统计平台的clientid
        private int biClientId;
        //统计平台的gameid
        private int biGameId;
        //运营商编号
        private int operationId;
        //获取id方式 0,login接口直接传入 1,login接口获取 code,然后通过okgetid.do.Id
        private int getIdType;
        //下载包类型 0,不需要下载包 1,需要下载包 。为true时，首先检测url属性的URL地址对应的包是否存在。
        private int downloadType;
        //apk地址或者其他
        private String url;
        //属性键值对用分号”;”分割，如my_account_id=${MMSDK_SID};
        private String properties;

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

        public String RealId
        {
            get { return realId; }
            set { realId = value; }
        }

        public String PlatfromMd5
        {
            get { return platfromMd5; }
            set { platfromMd5 = value; }
        }

        public int ServerGroupId
        {
            get { return serverGroupId; }
            set { serverGroupId = value; }
        }

        public int BiType
        {
            get { return biType; }
            set { biType = value; }
        }

        public int BiSnid
        {
            get { return biSnid; }
            set { biSnid = value; }
        }

        public int BiClientId
        {
            get { return biClientId; }
            set { biClientId = value; }
        }

        public int BiGameId
        {
            get { return biGameId; }
            set { biGameId = value; }
        }

        public int OperationId
        {
            get { return operationId; }
            set { operationId = value; }
        }

        /// <summary>
        /// Per the field note, 0 means the login call passes the id directly. 1 means login returns
        /// a code that is then exchanged for the id. The value is stored as read, with no check.
        /// </summary>
        public int GetIdType
        {
            get { return getIdType; }
            set { getIdType = value; }
        }

        /// <summary>
        /// Per the field note, 0 means no package is needed and 1 means one is. Nothing in this
        /// class checks Url against this value.
        /// </summary>
        public int DownloadType
        {
            get { return downloadType; }
            set { downloadType = value; }
        }

        public String Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// Kept as read, without splitting; per the field note it holds key=value pairs separated
        /// by semicolons.
        /// </summary>
        public String Properties
        {
            get { return properties; }
            set { properties = value; }
        }

        /// <summary>
        /// GetOrdinal finds each column by name, so renaming a column in the table means changing
        /// the matching string here. All fourteen columns are read without NULL checks.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            name = read.GetString(read.GetOrdinal("name"));
            realId = read.GetString(read.GetOrdinal("realId"));
            platfromMd5 = read.GetString(read.GetOrdinal("platfromMd5"));
            serverGroupId = read.GetInt32(read.GetOrdinal("serverGroupId"));
            biType = read.GetInt32(read.GetOrdinal("biType"));
            biSnid = read.GetInt32(read.GetOrdinal("biSnid"));
            biClientId = read.GetInt32(read.GetOrdinal("biClientId"));
            biGameId = read.GetInt32(read.GetOrdinal("biGameId"));
            operationId = read.GetInt32(read.GetOrdinal("operationId"));
            getIdType = read.GetInt32(read.GetOrdinal("getIdType"));
            downloadType = read.GetInt32(read.GetOrdinal("downloadType"));
            url = read.GetString(read.GetOrdinal("url"));
            properties = read.GetString(read.GetOrdinal("properties"));
        }
    }
}
