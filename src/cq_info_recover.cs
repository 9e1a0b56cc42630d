/*
 * Holds one row with an id, a type name, price text, a recover type, an item type, item id text
 * and a sort key, filled by readFromReader from the current reader row; that method also copies
 * the id into the inherited InfoID. The static Compare decides the order of two rows by Sort.
 */
using System;
using WW;
using System.Data;
using Mono.Data.Sqlite;

public class cq_info_recover : WWObject, IReadSql
{
    private Int32 id;
    private String typeName;
    private String price;
    private Int32 recoverType;
    private Int32 itemType;
    private String itemId;
    private Int32 sort;

    public Int32 Id
    {
        get { return id; }
        set { id = value; }
    }
    public String TypeName
    {
        get { return typeName; }
        set { typeName = value; }
    }
    /// <summary>
    /// Price is kept as raw text and is not parsed in this type.
    /// </summary>
    public String Price
    {
        get { return price; }
        set { price = value; }
    }
    public Int32 RecoverType
    {
        get { return recoverType; }
        set { recoverType = value; }
    }
    public Int32 ItemType
    {
        get { return itemType; }
        set { itemType = value; }
    }
    /// <summary>
    /// ItemId is read with GetString and kept as text, unlike the integer ItemType.
    /// </summary>
    public String ItemId
    {
        get { return itemId; }
        set { itemId = value; }
    }
    public Int32 Sort
    {
        get { return sort; }
        set { sort = value; }
    }
    public void readFromReader(SqliteDataReader read)
    {
        id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
        typeName = read.GetString(read.GetOrdinal("typeName"));
        price = read.GetString(read.GetOrdinal("price"));
        recoverType = read.GetInt32(read.GetOrdinal("recoverType"));
        ItemType = read.GetInt32(read.GetOrdinal("itemType"));
        ItemId = read.GetString(read.GetOrdinal("itemId"));
        Sort = read.GetInt32(read.GetOrdinal("sort"));
    }
    /// <summary>
    /// Returns true only when s1.Sort is strictly greater, so Sort 5 against 1 gives true, while
    /// equal values such as 4 and 4 give false.
    /// </summary>
    public static bool Compare(cq_info_recover s1, cq_info_recover s2)
    {
        if (s1.Sort > s2.Sort)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
