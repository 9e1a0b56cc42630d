/*
 * Holds one configuration row for a cup event, read by column name from a SQLite reader into
 * private fields that are exposed through plain get/set properties. readFromReader fills every
 * field from one row and copies the id into the inherited infoID. The class also keeps a
 * per-instance dictionary from TABLE_NAME to a lazily created Dictionary<int, IReadSql>.
 * confirmTableData normalises the requested kind through getStorgeEnumIndex, creates the inner
 * dictionary on the first request for a slot, and returns that same instance on later requests.
 */
namespace WW
{
	public class info_cup_other:WWObject, IReadSql {
		private int id;	//物品的编号
		private int openLevel;	//开启等级
		private string pic;	//图片
		private int front;	//前一名
		private int first;	//第一名
		private int second;	//第二名
		private int thrid;	//第三名
		private int hz;	//精灵王
		private int kinglevel;	//可组建王级抽卡池
		private int ordinarylevel;	//可组建普通卡池
		private int rarelevel;	//可组建稀有卡池
		private int epiclevel;	//可组建史诗卡池
		private int legendarylevel;	//可组建传说卡池
		private int overtime;	//结束时间
		/// <summary>
		/// The fields from here to overtimes repeat the five pool settings with an s suffix and are
		/// filled from columns with the same suffixed names.
		/// </summary>
		private int kinglevels;	//可残缺组队王级抽卡卡池
		private int ordinarylevels;	//可残缺组队普通卡池
		private int rarelevels;	//可残缺组队稀有卡池
		private int epiclevels;	//可残缺组队史诗卡池
		private int legendarylevels;	//可残缺组队传说卡池
		private int overtimes;	//可残缺组队技能水晶
    	public int Id {
     		get { return id;}
        	set { id = value;}
        }

    	public int OpenLevel {
     		get { return openLevel;}
        	set { openLevel = value;}
        }

    	public string Pic {
     		get { return pic;}
        	set { pic = value;}
        }

    	public int Front {
     		get { return front;}
        	set { front = value;}
        }

    	public int First {
     		get { return first;}
        	set { first = value;}
        }

    	public int Second {
     		get { return second;}
        	set { second = value;}
        }

    	public int Thrid {
     		get { return thrid;}
        	set { thrid = value;}
        }

    	public int Hz {
     		get { return hz;}
        	set { hz = value;}
        }

    	public int Kinglevel {
     		get { return kinglevel;}
        	set { kinglevel = value;}
        }

    	public int Ordinarylevel {
     		get { return ordinarylevel;}
        	set { ordinarylevel = value;}
        }

    	public int Rarelevel {
     		get { return rarelevel;}
        	set { rarelevel = value;}
        }

    	public int Epiclevel {
     		get { return epiclevel;}
        	set { epiclevel = value;}
        }

    	public int Legendarylevel {
     		get { return legendarylevel;}
        	set { legendarylevel = value;}
        }

    	public int Overtime {
     		get { return overtime;}
        	set { overtime = value;}
        }

    	public int Kinglevels {
     		get { return kinglevels;}
        	set { kinglevels = value;}
        }

    	public int Ordinarylevels {
     		get { return ordinarylevels;}
        	set { ordinarylevels = value;}
        }

    	public int Rarelevels {
     		get { return rarelevels;}
        	set { rarelevels = value;}
        }

    	public int Epiclevels {
     		get { return epiclevels;}
        	set { epiclevels = value;}
        }

    	public int Legendarylevels {
     		get { return legendarylevels;}
        	set { legendarylevels = value;}
        }

    	public int Overtimes {
     		get { return overtimes;}
        	set { overtimes = value;}
        }



		/// <summary>
		/// Looks up each column by name through GetOrdinal, so column order in the table does not
		/// matter, and reads every value except pic with GetInt32.
		/// </summary>
		public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read){
			Id = read.GetInt32(read.GetOrdinal ("id"));
			// Copies the id into the inherited infoID right after reading it, so both hold the
			// same number.
			infoID = Id;
			OpenLevel = read.GetInt32(read.GetOrdinal ("openLevel"));
			Pic = read.GetString(read.GetOrdinal ("pic"));
			Front = read.GetInt32(read.GetOrdinal ("front"));
			First = read.GetInt32(read.GetOrdinal ("first"));
			Second = read.GetInt32(read.GetOrdinal ("second"));
			Thrid = read.GetInt32(read.GetOrdinal ("thrid"));
			Hz = read.GetInt32(read.GetOrdinal ("hz"));
			Kinglevel = read.GetInt32(read.GetOrdinal ("kinglevel"));
			Ordinarylevel = read.GetInt32(read.GetOrdinal ("ordinarylevel"));
			Rarelevel = read.GetInt32(read.GetOrdinal ("rarelevel"));
			Epiclevel = read.GetInt32(read.GetOrdinal ("epiclevel"));
			Legendarylevel = read.GetInt32(read.GetOrdinal ("legendarylevel"));
			Overtime = read.GetInt32(read.GetOrdinal ("overtime"));
			Kinglevels = read.GetInt32(read.GetOrdinal ("kinglevels"));
			Ordinarylevels = read.GetInt32(read.GetOrdinal ("ordinarylevels"));
			Rarelevels = read.GetInt32(read.GetOrdinal ("rarelevels"));
			Epiclevels = read.GetInt32(read.GetOrdinal ("epiclevels"));
			Legendarylevels = read.GetInt32(read.GetOrdinal ("legendarylevels"));
			Overtimes = read.GetInt32(read.GetOrdinal ("overtimes"));
		}

        /// <summary>
        /// 所有存储的数据的字典
        /// </summary>
        private System.Collections.Generic.Dictionary<TABLE_NAME, object> dataMaps = new System.Collections.Generic.Dictionary<TABLE_NAME, object>();

        /// <summary>
        /// Maps any table kind at or below zero to info_goods_common and returns every other value
        /// unchanged; for example, 0 becomes info_goods_common, while a positive value comes back
        /// as given.
        /// </summary>
        public TABLE_NAME getStorgeEnumIndex(TABLE_NAME type)
        {
            if (type <= 0)
                return TABLE_NAME.info_goods_common;
            else
                return type;
        }
        /// <summary>
        /// Exposes the same dictionary as the private field; assigning a new one replaces every
        /// cached inner map at once.
        /// </summary>
        public System.Collections.Generic.Dictionary<TABLE_NAME, object> DataMaps { get => dataMaps; set => dataMaps = value; }

        /// <summary>
        /// Returns the inner map typed as object, so callers must cast it to Dictionary&lt;int,
        /// IReadSql&gt; before using it.
        /// </summary>
        public object confirmTableData<T>(TABLE_NAME type) where T : WWObject, IReadSql, new()
        {
            // Normalises first, so every kind at or below zero shares the info_goods_common slot.
            var index = getStorgeEnumIndex(type);
            object mapObj = null;

            // Creates the inner map only on the first request for a slot; later calls reuse it, so
            // entries a caller adds persist across calls.
            if (!DataMaps.ContainsKey(index))
            {
                mapObj = new System.Collections.Generic.Dictionary<int, IReadSql>();
                DataMaps[index] = mapObj;
            }

            // Reads back from the dictionary in both branches, so the newly stored case and the
            // existing case both return the stored instance.
            mapObj = DataMaps[index];
            return mapObj;
        }
    }
}
