/*
 * Holds the fields shared by item prototypes and fills them from one SQLite row. readFromReader
 * reads the common columns by name and casts the integer columns type, quality and belongBag to
 * their enums. It then calls the abstract readFromReaderExtra, so each subclass can read its own
 * columns from the same row. The columns desc, level, isUsing and sellPrice are assigned only when
 * not NULL, so a NULL there leaves the field as it was.
 */
using Mono.Data.Sqlite;
using System;

namespace WW
{
    public abstract class PropProto : WW.WWObject, WW.IReadSql
    {
        protected String name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        protected String pic;

        public string Pic
        {
            get { return pic; }
            set { pic = value; }
        }

        protected String desc;

        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        protected Boolean isShow;

        public Boolean IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }

        protected string item_note;
        public string Item_note
        {
            get { return item_note; }
            set { item_note = value; }
        }

        protected PROP_TYPE type;

        public PROP_TYPE Type
        {
            get { return type; }
            set { type = value; }
        }

        protected int smallType;

        public int SmallType
        {
            get { return smallType; }
            set { smallType = value; }
        }

        protected QUALITY quality;

        public QUALITY Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        //数量
        protected int num;

        public int Num
        {
            get { return num; }
            set { num = value; }
        }

        //属于什么背包
        protected belongBagType belongBag;
        public belongBagType BelongBag
        {
            get { return belongBag; }
            set { belongBag = value; }
        }

        //等级 只用于装备表
        protected int level;

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        protected long sort;
        public long Sort
        {
            get { return sort; }
            set { sort = value; }
        }


        protected int isUsing;
        public int IsUsing
        {
            get { return isUsing; }
            set { isUsing = value; }
        }

        protected String sellPrice;
        public String SellPrice
        {
            get { return sellPrice; }
            set { sellPrice = value; }
        }

        public PropProto()
        {
        }

        /// <summary>
        /// Expects the reader to be positioned on a row already. Columns read without an IsDBNull
        /// check are expected to hold a value of the type their getter asks for.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Name = read.GetString(read.GetOrdinal("name"));
            // infoID is the inherited identifier field, taken from the id column. Name goes
            // through its property, while most other fields are written directly.
            infoID = read.GetInt32(read.GetOrdinal("id"));
            pic = read.GetString(read.GetOrdinal("pic"));

            if (read.IsDBNull(read.GetOrdinal("desc")) == false)
            {
                desc = read.GetString(read.GetOrdinal("desc"));
            }

            isShow = read.GetBoolean(read.GetOrdinal("isShow"));
            // The stored integer is cast to PROP_TYPE with no range check, so a number outside the
            // enum's members is kept as that raw enum value. The same holds for QUALITY and
            // belongBagType below.
            type = (PROP_TYPE)read.GetInt32(read.GetOrdinal("type"));
            smallType = read.GetInt32(read.GetOrdinal("smallType"));
            quality = (QUALITY)read.GetInt32(read.GetOrdinal("quality"));

            if (read.GetOrdinal("num") >= 0)
            {
                num = read.GetInt32(read.GetOrdinal("num"));
            }

            belongBag = (belongBagType)read.GetInt32(read.GetOrdinal("belongBag"));

            // A NULL level leaves level unchanged, which is 0 on a fresh object; the field note
            // says levels apply only to equipment.
            if (read.IsDBNull(read.GetOrdinal("level")) == false)
            {
                Level = read.GetInt32(read.GetOrdinal("level"));
            }

            if (read.IsDBNull(read.GetOrdinal("isUsing")) == false)
            {
                isUsing = read.GetInt32(read.GetOrdinal("isUsing"));
            }

            if (read.IsDBNull(read.GetOrdinal("sellPrice")) == false)
            {
                sellPrice = read.GetString(read.GetOrdinal("sellPrice"));
            }

            if (read.GetOrdinal("sort") >= 0)
            {
                sort = read.GetInt64(read.GetOrdinal("sort"));
            }
            // Runs after every shared column is set, so subclass code can rely on those fields.
            readFromReaderExtra(read);
        }

        public abstract void readFromReaderExtra(SqliteDataReader read);
    }
}
