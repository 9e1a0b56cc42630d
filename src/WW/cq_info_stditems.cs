/*
 * Holds one item definition row, filled from a SQLite reader by readFromReader. CQPackData returns
 * these rows through InfoData and ItemName after looking them up by DataID. Columns are read by
 * name, so their order in the query does not matter. Most columns are required, and a missing
 * column or unreadable value throws out of readFromReader. Weight, Anicount, Looks, DuraMax, pro
 * and isAddProp are each wrapped in try/catch and fall back to 0 or an empty string.
 */
using System;
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine;
using System.Text;


namespace WW
{
    /// <summary>
    /// Cq_info_stditems. 装备掉落代码
    /// </summary>
    public class cq_info_stditems : WW.WWObject, IReadSql
    {
        private int id;
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        private int stdMode;
        public int StdMode
        {
            get
            {
                return stdMode;
            }
            set
            {
                stdMode = value;
            }
        }
        private string profession;
        public string Profession
        {
            get
            {
                return profession;
            }
            set
            {
                profession = value;
            }
        }
        private int shape;
        public int Shape
        {
            get
            {
                return shape;
            }
            set
            {
                shape = value;
            }
        }
        private int weight;
        public int Weight
        {
            get
            {
                return weight;
            }
            set
            {
                weight = value;
            }
        }
        private int anicount;
        public int Anicount
        {
            get
            {
                return anicount;
            }
            set
            {
                anicount = value;
            }
        }
        /// <summary>
        /// Source and Seserved are never assigned by readFromReader, so they keep 0 unless a caller
        /// sets them.
        /// </summary>
        private int source;
        public int Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }
        private int seserved;
        public int Seserved
        {
            get
            {
                return seserved;
            }
            set
            {
                seserved = value;
            }
        }
        private string looks;
        public string Looks
        {
            get
            {
                return looks;
            }
            set
            {
                looks = value;
            }
        }

        private int duraMax;
        public int DuraMax
        {
            get
            {
                return duraMax;
            }
            set
            {
                duraMax = value;
            }
        }
        /// <summary>
        /// pro is a separate string column from profession, and each keeps its own raw text from
        /// the table.
        /// </summary>
        private string pro;
        public string Pro
        {
            get
            {
                return pro;
            }
            set
            {
                pro = value;
            }
        }
        private int need;
        public int Need
        {
            get
            {
                return need;
            }
            set
            {
                need = value;
            }
        }
        private int needLevel;
        public int NeedLevel
        {
            get
            {
                return needLevel;
            }
            set
            {
                needLevel = value;
            }
        }
        private int price;
        public int Price
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }
        private int stock;
        public int Stock
        {
            get
            {
                return stock;
            }
            set
            {
                stock = value;
            }
        }
        private int noHero;
        public int NoHero
        {
            get
            {
                return noHero;
            }
            set
            {
                noHero = value;
            }
        }
        private int power;
        public int Power
        {
            get
            {
                return power;
            }
            set
            {
                power = value;
            }
        }
        private int upgrade;
        public int Upgrade
        {
            get
            {
                return upgrade;
            }
            set
            {
                upgrade = value;
            }
        }
        private int color;
        public int Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }
        private int light;
        public int Light
        {
            get
            {
                return light;
            }
            set
            {
                light = value;
            }
        }
        private string descr;
        public string Descr
        {
            get
            {
                return descr;
            }
            set
            {
                descr = value;
            }
        }
        private int overLap;
        public int OverLap
        {
            get
            {
                return overLap;
            }
            set
            {
                overLap = value;
            }
        }
        /// <summary>
        /// groundIcon is stored as the raw string from its column; no asset is loaded or checked
        /// here.
        /// </summary>
        private string groundIcon;
        public string GroundIcon
        {
            get
            {
                return groundIcon;
            }
            set
            {
                groundIcon = value;
            }
        }
        private int equipScore;
        public int EquipScore
        {
            get
            {
                return equipScore;
            }
            set
            {
                equipScore = value;
            }
        }
        private int quality;
        public int Quality
        {
            get
            {
                return quality;
            }
            set
            {
                quality = value;
            }
        }
        private int bindSkill;
        public int BindSkill
        {
            get
            {
                return bindSkill;
            }
            set
            {
                bindSkill = value;
            }
        }
        /// <summary>
        /// buff is a string and buffProb an int, read from separate columns. Neither is interpreted
        /// in this class.
        /// </summary>
        private string buff;
        public string Buff
        {
            get
            {
                return buff;
            }
            set
            {
                buff = value;
            }
        }
        private int bind;
        public int Bind
        {
            get
            {
                return bind;
            }
            set
            {
                bind = value;
            }
        }
        private int buffProb;
        public int BuffProb
        {
            get
            {
                return buffProb;
            }
            set
            {
                buffProb = value;
            }
        }
        /// <summary>
        /// itemValue is kept as the raw string from the table, and this class does not parse it.
        /// </summary>
        private string itemValue;
        public string ItemValue
        {
            get
            {
                return itemValue;
            }
            set
            {
                itemValue = value;
            }
        }
        private int announcement;
        public int Announcement
        {
            get
            {
                return announcement;
            }
            set
            {
                announcement = value;
            }
        }
        private int hint;
        public int Hint
        {
            get
            {
                return hint;
            }
            set
            {
                hint = value;
            }
        }
        /// <summary>
        /// isAddProp is held as a string, not a bool or int, because it is read with GetString.
        /// </summary>
        private string isAddProp;
        public string IsAddProp
        {
            get
            {
                return isAddProp;
            }
            set
            {
                isAddProp = value;
            }
        }
        private int isUse;
        public int IsUse
        {
            get
            {
                return isUse;
            }
            set
            {
                isUse = value;
            }
        }
        /// <summary>
        /// Some columns are assigned through properties and others straight to backing fields.
        /// Every setter here only stores the value, so both routes give the same result.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            // Id and infoID are set first. If a later required column throws, the object is left
            // partly filled but already carries its key.
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            this.infoID = Id;
            this.Name = read.GetString(read.GetOrdinal("name"));
            // profession has no fallback, so a missing or unreadable profession column fails the
            // whole row, unlike pro further down.
            this.profession = read.GetString(read.GetOrdinal("profession"));
            this.StdMode = read.GetInt32(read.GetOrdinal("StdMode"));
            this.Shape = read.GetInt32(read.GetOrdinal("Shape"));
            // Each optional column gets its own try block, so one failure resets only that field.
            // The catch covers both a column absent from the query and a value that cannot be read
            // as an int, and maps either case to 0.
            try
            {
                this.Weight = read.GetInt32(read.GetOrdinal("Weight"));
            }
            catch (Exception e)
            {
                Weight = 0;
            }

            try
            {
                this.Anicount = read.GetInt32(read.GetOrdinal("Anicount"));
            }
            catch (Exception e)
            {
                Anicount = 0;
            }
            // Looks falls back to an empty string rather than null, so later string use needs no
            // null check for this field.
            try
            {
                this.Looks = read.GetString(read.GetOrdinal("Looks"));
            }
            catch
            {
                Looks = "";
            }
            try
            {
                this.DuraMax = read.GetInt32(read.GetOrdinal("DuraMax"));
            }
            catch
            {
                DuraMax = 0;
            }
            // The pro field is written directly, and on failure it becomes an empty string, the
            // same fallback Looks uses.
            try
            {
                this.pro = read.GetString(read.GetOrdinal("pro"));
            }
            catch
            {
                pro = "";
            }
            // From here through isUse every column is required. These reads have no try block, so
            // a missing column throws and every field after it keeps its default.
            this.Need = read.GetInt32(read.GetOrdinal("Need"));
            this.NeedLevel = read.GetInt32(read.GetOrdinal("NeedLevel"));
            this.Price = read.GetInt32(read.GetOrdinal("Price"));
            this.Stock = read.GetInt32(read.GetOrdinal("Stock"));
            this.NoHero = read.GetInt32(read.GetOrdinal("NoHero"));
            this.Power = read.GetInt32(read.GetOrdinal("Power"));
            this.Upgrade = read.GetInt32(read.GetOrdinal("Upgrade"));
            this.Color = read.GetInt32(read.GetOrdinal("Color"));
            this.Light = read.GetInt32(read.GetOrdinal("Light"));

            // Descr, groundIcon, buff and itemValue are strings read without a fallback, so each
            // must be present and readable as text.
            this.Descr = read.GetString(read.GetOrdinal("Descr"));
            this.OverLap = read.GetInt32(read.GetOrdinal("OverLap"));

            this.groundIcon = read.GetString(read.GetOrdinal("groundIcon"));

            this.equipScore = read.GetInt32(read.GetOrdinal("equipScore"));
            this.quality = read.GetInt32(read.GetOrdinal("quality"));
            this.bindSkill = read.GetInt32(read.GetOrdinal("bindSkill"));
            this.buff = read.GetString(read.GetOrdinal("buff"));
            this.bind = read.GetInt32(read.GetOrdinal("bind"));
            this.buffProb = read.GetInt32(read.GetOrdinal("buffProb"));
            this.itemValue = read.GetString(read.GetOrdinal("itemValue"));
            this.announcement = read.GetInt32(read.GetOrdinal("announcement"));
            this.hint = read.GetInt32(read.GetOrdinal("hint"));
            // isUse is read before the isAddProp block. If this read fails, isAddProp is never
            // attempted and stays null.
            this.isUse = read.GetInt32(read.GetOrdinal("isUse"));
            // isAddProp is the only optional column after the required block. When it is absent or
            // unreadable it becomes an empty string.
            try
            {
                this.isAddProp = read.GetString(read.GetOrdinal("isAddProp"));
            }
            catch
            {
                isAddProp = "";
            }
        }
    }
}
