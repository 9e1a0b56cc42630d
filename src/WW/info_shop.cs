/*
 * Holds one shop row. Most columns are copied as they are, but price and priceType are parsed from
 * '|'-separated text into TypeValueFloat values. The price accessors choose between a single-price
 * and a multi-price reading based on how many entries price holds.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using LitJson;
using System.Text;
using UTable = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>;

//**************************商店表
namespace WW
{
    public class info_shop : WWObject, IReadSql
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public int NameID { get; set; }

        public int DescID { get; set; }

        public int GoodsID { get; set; }

        public int GoodsNum { get; set; }

        public int ShopType { get; set; }
        public int MacthLevel { get; set; }

        private TypeValueFloat priceType;

        /// <summary>
        /// When price has fewer than 2 entries, returns priceType's entry 0 and ignores id;
        /// otherwise it returns priceType's entry at id. The int cast truncates, so a stored 2.9
        /// becomes 2.
        /// </summary>
        public int PriceType(int id)
        {
            if (price.getCount() < 2)
            {
                return (int)priceType.getValues(0);
            }
            else
            {
                return (int)priceType.getValues(id);
            }
        }
        private TypeValueFloat price;

        /// <summary>
        /// With a single price entry, returns that entry as an int, so "150" gives 150. With two or
        /// more entries it returns the fixed value 10000090, and Price2 is the accessor that yields
        /// the individual prices.
        /// </summary>
        public int Price
        {
            get
            {
                if (price.getCount() < 2)
                {
                    return (int)price.getValues(0);
                }
                else
                {
                    return 10000090;
                }
            }
        }

        /// <summary>
        /// Counterpart of Price for multi-price rows: "100|200" gives 200 for id 1, while a
        /// single-entry row gives 0 for every id.
        /// </summary>
        public int Price2(int id)
        {
            if (price.getCount() >= 2)
            {
                return (int)price.getValues(id);
            }
            else
            {
                return 0;
            }
        }


        public int PriceAdd { get; set; }

        public int BuyNumLimit { get; set; }

        public int BuyNum { get; set; }
        public int ShopNum { get; set; }

        private TypeValueFloat skillNameposition;

        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            Name = read.GetString(read.GetOrdinal("name"));
            Desc = read.GetString(read.GetOrdinal("desc"));
            NameID = read.GetInt32(read.GetOrdinal("nameID"));
            DescID = read.GetInt32(read.GetOrdinal("descID"));
            GoodsID = read.GetInt32(read.GetOrdinal("goodsID"));
            GoodsNum = read.GetInt32(read.GetOrdinal("goodsNum"));
            ShopType = read.GetInt32(read.GetOrdinal("shopType"));
            MacthLevel = read.GetInt32(read.GetOrdinal("macthLevel"));
            priceType = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("priceType")), '|');
            price = UtilTools.splitTypeValueFloatSingle(read.GetString(read.GetOrdinal("price")), '|');
            PriceAdd = read.GetInt32(read.GetOrdinal("priceAdd"));
            BuyNumLimit = read.GetInt32(read.GetOrdinal("buyNumLimit"));
            BuyNum = read.GetInt32(read.GetOrdinal("buyNum"));
            ShopNum = read.GetInt32(read.GetOrdinal("shopNum"));
        }
    }
}
