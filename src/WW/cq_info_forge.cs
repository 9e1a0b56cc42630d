/*
 * Holds one forge row. readFromReader reads name, target item id, forge type, the reference text,
 * the location flag and the raw item and coin strings from the reader's current row. It puts the
 * id into the inherited infoID field. Item and Coin have no setters; each get hands its stored
 * string to UtilTools.splitInts with '#' as separator and RemoveEmptyEntries. An empty string
 * makes them return null instead, so callers must check for null before indexing.
 */
using Mono.Data.Sqlite;
using UnityEngine;

namespace WW
{
    public class cq_info_forge : WWObject, IReadSql
    {
        private int id;
        /// <summary>
        /// 名字
        /// </summary>
        private string name;

        /// <summary>
        /// 合成物品id
        /// </summary>
        private int forgeItemId;

        /// <summary>
        /// 合成类型
        /// </summary>
        private int forgeType;

        /// <summary>
        /// 参考图
        /// </summary>
        private string cehuakan;

        /// <summary>
        /// 第三方是否检测所在背包指定位置是否有物品,0不用检测（废弃）
        /// </summary>
        private int itemLocation;

        /// <summary>
        /// 原材料[id#num],0为不需要（废弃）
        /// </summary>
        private string item;

        /// <summary>
        /// 消费金额[type(1元宝，2钻石，3银币4金币5材料)#id#num，type(1元宝，2钻石，3银币4金币5材料)#id#num]，0为金币
        /// </summary>
        private string coin;

        public int Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public int ForgeItemId { get => forgeItemId; set => forgeItemId = value; }
        public int ForgeType { get => forgeType; set => forgeType = value; }
        public string Cehuakan { get => cehuakan; set => cehuakan = value; }
        public int ItemLocation { get => itemLocation; set => itemLocation = value; }
        /// <summary>
        /// Read-only view: the text is split again on every get, and an empty string gives null
        /// rather than an array.
        /// </summary>
        public int[] Item
        {
            get
            {
                if (item != "")
                    return UtilTools.splitInts(item, '#', System.StringSplitOptions.RemoveEmptyEntries);
                return null;
            }
        }
        /// <summary>
        /// Same rule as Item, applied to the text loaded from the cost column.
        /// </summary>
        public int[] Coin
        {
            get
            {
                if (coin != "")
                    return UtilTools.splitInts(coin, '#', System.StringSplitOptions.RemoveEmptyEntries);
                return null;
            }
        }

        /// <summary>
        /// Fields are filled by column name in order; a failing lookup leaves the later fields
        /// unchanged.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            // Writes the inherited field directly rather than through an InfoID property.
            this.infoID = Id;
            name = read.GetString(read.GetOrdinal("name"));
            forgeItemId = read.GetInt32(read.GetOrdinal("forgeItemId"));
            forgeType = read.GetInt32(read.GetOrdinal("forgeType"));
            cehuakan = read.GetString(read.GetOrdinal("cehuakan"));
            itemLocation = read.GetInt32(read.GetOrdinal("itemLocation"));

            item = read.GetString(read.GetOrdinal("item"));
            // The coin field is loaded from the column named cost, not coin.
            coin = read.GetString(read.GetOrdinal("cost"));
        }
    }
}
