/*
 * Holds one item definition. readFromReader copies the name, description, picture, type, subtype,
 * effect, level limit and outline columns by name, and mirrors id into the inherited InfoID. Price
 * looks the price up through info_shop rather than from a stored value.
 */
using Mono.Data.Sqlite;

using WW;

public class info_item:WWObject,IReadSql
{

	private int id;				//物品编号

	public int Id
	{
		get{ return id;}
		set{ id = value;}
	}


	private string itemName;				//物品名
	public string ItemName
	{
		get{ return itemName;}
		set{ itemName = value;}
	}


	private string itemInfo;				//物品简介
	public string ItemInfo
	{
		get{ return itemInfo;}
		set{ itemInfo = value;}
	}

	private string itemPic;					//物品图片
	public string ItemPic
	{
		get{ return itemPic;}
		set{ itemPic = value;}
	}

	private int type;						//物品大类型
	public int Type
	{
		get{ return type;}
		set{ type = value;}
	}

	private int smallType;					//物品小类型	
	public int SmallType
	{
		get{ return smallType;}
		set{ smallType = value;}
	}

	private int useEffect;					//物品效果
	public int UseEffect
	{
		get{ return useEffect;}
		set{ useEffect = value;}
	}

	private int useLv;					//物品使用限制等级
	public int UseLv
	{
		get{ return useLv;}
		set{ useLv = value;}
	}

	private int price;

	/// <summary>
	/// The id parameter hides the id field, so the price comes from info_shop.Price2 for the id the
	/// caller passes, not for this item.
	/// </summary>
	public int Price(int id)					//物品出售价格
	{
        return info_shop.Price2(id);
	}

	private int itemDisID;			//DIS里对应的id
	public int ItemDisID
	{
		get{ return itemDisID;}
		set{ itemDisID = value;}
	}

    /// <summary>
    /// readFromReader does not fill this reference, so it stays null until something assigns it
    /// through Info_shop.
    /// </summary>
    private info_shop info_shop;
    public info_shop Info_shop
    {
        get { return info_shop; }
        set { info_shop = value; }
    }

    private string outlineCor;				//自动拾取物品抖动
    public string OutlineCor
    {
        get { return outlineCor; }
        set { outlineCor = value; }
    }

    public void readFromReader(SqliteDataReader read)
	{

		id = read.GetInt32(read.GetOrdinal("id"));
        InfoID = id;
		itemName = read.GetString(read.GetOrdinal("itemName"));
		itemInfo = read.GetString(read.GetOrdinal("itemInfo"));
		itemPic = read.GetString(read.GetOrdinal("itemPic"));
		type = read.GetInt32(read.GetOrdinal("type"));
		smallType = read.GetInt32(read.GetOrdinal("smallType"));
		useEffect = read.GetInt32(read.GetOrdinal("useEffect"));
		useLv = read.GetInt32(read.GetOrdinal("useLv"));

        // Read last, as a string, and stored unchanged.
        outlineCor = read.GetString(read.GetOrdinal("outlineCor"));
    }

}
