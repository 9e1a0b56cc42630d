/*
 * Row model for the daily activity box table. readFromReader copies one SQLite row into the fields
 * by column name, so column order in the query does not matter, and mirrors id into the inherited
 * infoID.
 */
using UnityEngine;
using Mono.Data.Sqlite;

namespace WW
{
/// <summary>
/// 活动宝箱数据
/// </summary>
public class info_activity_boxdaily : WWObject, IReadSql
{
    private int id;
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    /// <summary>
    ///宝箱每日对应id
    /// </summary>
    private string boxInfoId;
    public string BoxInfoId
    {
        get { return boxInfoId; }
        set { boxInfoId = value; }
    }
    /// <summary>
    ///免费宝箱最大次数
    /// </summary>
    private int freeMaxNum = 0;
    public int FreeMaxNum
    {
        get { return freeMaxNum; }
        set { freeMaxNum = value; }
    }
    /// <summary>
    ///免费宝箱间隔时间（单位秒）
    /// </summary>
    private int freeNextTime = 0;
    public int FreeNextTime
    {
        get { return freeNextTime; }
        set { freeNextTime = value; }
    }
    /// <summary>
    ///免费宝箱图片ID
    /// </summary>
    private string freePic;
    public string FreePic
    {
        get { return freePic; }
        set { freePic = value; }
    }

    public void readFromReader(SqliteDataReader read)
    {
        // Every column named here must be present in the reader's result set. boxInfoId and
        // freePic are kept exactly as stored, without any parsing.
        id = read.GetInt32(read.GetOrdinal("id"));
        this.infoID = id;
        boxInfoId = read.GetString(read.GetOrdinal("boxInfoId"));
        freeMaxNum = read.GetInt32(read.GetOrdinal("freeMaxNum"));
        freeNextTime = read.GetInt32(read.GetOrdinal("freeNextTime"));
        freePic = read.GetString(read.GetOrdinal("freePic"));

    }
}
}
