/*
 * Row model for box data read from SQLite. readFromReader copies one row by column name into the
 * fields and mirrors id into the inherited infoID. openBoxPic1 and openBoxPic2 derive two image
 * names from openPic. goldNum, diamondNum, dropID and cardQuality are kept as raw strings, and
 * this class never splits or converts them.
 */
using UnityEngine;
using Mono.Data.Sqlite;

namespace WW
{
/// <summary>
/// 宝箱数据
/// </summary>
public class info_box: WWObject, IReadSql
{
    /// <summary>
    /// 宝箱ID
    /// </summary>
    private int id;

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    /// <summary>
    /// 宝箱名称
    /// </summary>
    private string name;

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    private string desc;
    /// <summary>
    /// 宝箱描述
    /// </summary>
    public string Desc
    {
        get { return desc; }
        set { desc = value; }
    }

    private string nameID;
    /// <summary>
    /// 名称对于的本地ID
    /// </summary>
    public string NameID
    {
        get { return nameID; }
        set { nameID = value; }
    }

    private string descID;
    /// <summary>
    /// 描述对于的本地ID
    /// </summary>
    public string DescID
    {
        get { return descID; }
        set { descID = value; }
    }

    /// <summary>
    /// 开启时间(小时）
    /// </summary>
    private int openTime;


    public int OpenTime
    {
        get { return openTime; }
        set { openTime = value; }
    }

    /// <summary>
    /// 所拥有的金币数量
    /// </summary>
    private string goldNum;

    public string GoldNum
    {
        get { return goldNum; }
        set { goldNum = value; }
    }

    /// <summary>
    /// 概率等于物品数量 / diamondRate* 0.01
    /// </summary>
    private int diamondRate;

    public int DiamondRate
    {
        get { return diamondRate; }
        set { diamondRate = value; }
    }

    /// <summary>
    /// 钻石数量区间 90,20 表示掉落的钻石是20个
    /// </summary>
    private string diamondNum;

    public string DiamondNum
    {
        get { return diamondNum; }
        set { diamondNum = value; }
    }

    /// <summary>
    /// 道具数量
    /// </summary>
    private int cardNum;

    public int CardNum
    {
        get { return cardNum; }
        set { cardNum = value; }
    }

    /// <summary>
    /// 道具ID
    /// </summary>
    private string dropID;

    public string DropID
    {
        get { return dropID; }
        set { dropID = value; }
    }

    /// <summary>
    /// 道具颜色
    /// </summary>
    private string pic;

    public string Pic
    {
        get { return pic; }
        set { pic = value; }
    }

    private string cardQuality;
    /// <summary>
    /// 品质颜色
    /// </summary>
    public string CardQuality
    {
        get { return cardQuality; }
        set { cardQuality = value; }
    }

    private string openPic;
    public string OpenPic
    {
        get { return openPic; }
        set { openPic = value; }
    }

    /// <summary>
    /// 开启类型
    /// </summary>
    private int type;

    public int Type
    {
        get { return type; }
        set { type = value; }
    }


    /// <summary>
    /// Appends a fixed suffix to openPic; for example, openPic "chest" gives "chest_1". If openPic
    /// is null, C# string concatenation yields just "_1".
    /// </summary>
    public string openBoxPic1()
    {
        return openPic + "_1";
    }

    /// <summary>
    /// Uses the same rule with "_2". Both names come from the one openPic column, so the pair
    /// always shares a prefix.
    /// </summary>
    public string openBoxPic2()
    {
        return openPic + "_2";
    }
    private int getGoodsByMoney;
    public int GetGoodsByMoney
    {
        get { return getGoodsByMoney; }
        set { getGoodsByMoney = value; }
    }
    #region IReadSql 成员

    /// <summary>
    /// Every column named below must exist in the row. id is read first because infoID is set from
    /// it. The remaining reads do not depend on order, since each one looks its column up by name.
    /// </summary>
    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        this.infoID = id;
        name = read.GetString(read.GetOrdinal("name"));
        desc = read.GetString(read.GetOrdinal("desc"));
        nameID = read.GetString(read.GetOrdinal("nameID"));
        descID = read.GetString(read.GetOrdinal("descID"));

        openTime = read.GetInt32(read.GetOrdinal("openTime"));
        goldNum = read.GetString(read.GetOrdinal("goldNum"));
        diamondRate = read.GetInt32(read.GetOrdinal("diamondRate"));
        diamondNum = read.GetString(read.GetOrdinal("diamondNum"));
        cardNum = read.GetInt32(read.GetOrdinal("cardNum"));
        dropID = read.GetString(read.GetOrdinal("dropID"));
        pic = read.GetString(read.GetOrdinal("pic"));
        cardQuality = read.GetString(read.GetOrdinal("cardQuality"));
        openPic = read.GetString(read.GetOrdinal("openPic"));
        type = read.GetInt32(read.GetOrdinal("type"));
        // getGoodsByMoney is read last but is found by name like the rest, so the query may place
        // that column anywhere.
        getGoodsByMoney= read.GetInt32(read.GetOrdinal("getGoodsByMoney"));
    }

    #endregion
}
}
