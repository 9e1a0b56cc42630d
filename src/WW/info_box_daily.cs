/*
 * Row model for daily box settings. It holds a free box and a gold box, each with a count, an
 * interval in seconds and an image id. readFromReader copies one SQLite row by column name and
 * sets the inherited infoID from id.
 */
using UnityEngine;
using Mono.Data.Sqlite;

namespace WW
{
/// <summary>
/// 活动宝箱数据
/// </summary>
public class info_box_daily : WWObject, IReadSql
{
    private int id;
    public int Id
    {
        get { return id; }
        set { id = value; }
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
    /// <summary>
    /// 金币宝箱数量
    /// </summary>
    private int goldBoxNum = 0;
    public int GoldBoxNum
    {
        get { return goldBoxNum; }
        set { goldBoxNum = value; }
    }
    /// <summary>
    /// 金币宝箱间隔时间（单位秒）
    /// </summary>
    private int goldBoxNextTime = 0;
    public int GoldBoxNextTime
    {
        get { return goldBoxNextTime; }
        set { goldBoxNextTime = value; }
    }
    /// <summary>
    /// 金币宝箱图片ID
    /// </summary>
    private string goldBoxPic;
    public string GoldBoxPic
    {
        get { return goldBoxPic; }
        set { goldBoxPic = value; }
    }
    /// <summary>
    /// The fields keep their declared defaults of 0 until this method runs. Every column below must
    /// be present in the row. Reading the picture columns before the counts makes no difference,
    /// because each lookup is by name.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        this.infoID = id;
        freePic = read.GetString(read.GetOrdinal("freePic"));
        goldBoxPic = read.GetString(read.GetOrdinal("goldBoxPic"));
        freeMaxNum = read.GetInt32(read.GetOrdinal("freeMaxNum"));
        freeNextTime = read.GetInt32(read.GetOrdinal("freeNextTime"));
        goldBoxNum = read.GetInt32(read.GetOrdinal("goldBoxNum"));
        goldBoxNextTime = read.GetInt32(read.GetOrdinal("goldBoxNextTime"));
    }
}
}
