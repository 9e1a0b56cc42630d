/*
 * Holds one shop goods row: readFromReader reads the id, name, desc, item id and price by column
 * name and copies id into InfoID.
 */
using Mono.Data.Sqlite;
using System.Text;
namespace QUAVIRA
{
    public class cq_info_shop_goods : WWObject, IReadSql
    {
        private int id;
        private string name;
        private string desc;
        private int itemId;
        /// <summary>
        /// Price is text, not a number, so any amount or currency format inside it is left for
        /// other code to interpret.
        /// </summary>
        private string price;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }
        public int ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }
        public string Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// Only Id passes through its setter; the remaining columns go directly into fields.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            name = read.GetString(read.GetOrdinal("name"));
            desc = read.GetString(read.GetOrdinal("desc"));
            itemId = read.GetInt32(read.GetOrdinal("itemId"));
            price = read.GetString(read.GetOrdinal("price"));
        }
    }

}
