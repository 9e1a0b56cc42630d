/*
 * Holds one data row, with each property a plain wrapper over a private field that readFromReader
 * fills directly from SQLite columns. The id goes only into the inherited infoID, because this
 * class has no Id property. The cost and unLockCondition columns are stored as '#'-separated text
 * and turned into int arrays on load; all other values are copied as read.
 */
using System;
using System.Text;
//效果调用
namespace WW
{
    public class info_skill_bake : WWObject, IReadSql
    {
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
        private string pic;
        public string Pic
        {
            get
            {
                return pic;
            }
            set
            {
                pic = value;
            }
        }

        private string desc;
        public string Desc
        {
            set
            {
                desc = value;
            }
            get
            {
                return desc;
            }
        }

        private string descLevelUp;
        public string DescLevelUp
        {
            set
            {
                descLevelUp = value;
            }
            get
            {
                return descLevelUp;
            }
        }

        private int type;
        public int Type
        {
            set
            {
                type = value;
            }
            get
            {
                return type;
            }
        }

        private int smallType;
        public int SmallType
        {
            get
            {
                return smallType;
            }
            set
            {
                smallType = value;
            }
        }

        /// <summary>
        /// Highest level, read from maxLv; nothing in this class checks other values against it.
        /// </summary>
        private int maxLv;
        public int MaxLv
        {
            set
            {
                maxLv = value;
            }
            get
            {
                return maxLv;
            }
        }

        /// <summary>
        /// 钻石啥的+1#2 第几个位置加几
        /// </summary>
        private int[] cost;
        /// <summary>
        /// Reading Cost returns the stored array itself, so a caller that changes an element
        /// changes it for every user of this entry.
        /// </summary>
        public int[] Cost
        {
            set
            {
                cost = value;
            }
            get
            {
                return cost;
            }
        }

        private int levelUpSilver;
        public int LevelUpSilver
        {
            set
            {
                levelUpSilver = value;
            }
            get
            {
                return levelUpSilver;
            }
        }

        /// <summary>
        /// Filled from the '#'-separated unLockCondition column; like Cost, it hands out the same
        /// array on every read.
        /// </summary>
        private int[] unLockCondition;
        public int[] UnLockCondition
        {
            get
            {
                return unLockCondition;
            }
            set
            {
                unLockCondition = value;
            }
        }

        /// <summary>
        /// Loaded with GetBoolean, so the isChooseFirst column must hold a value the reader accepts
        /// as a boolean.
        /// </summary>
        private bool isChooseFirst;
        public bool IsChooseFirst
        {
            get
            {
                return isChooseFirst;
            }
            set
            {
                isChooseFirst = value;
            }
        }

        private int effectTarget;
        public int EffectTarget
        {
            get
            {
                return effectTarget;
            }
            set
            {
                effectTarget = value;
            }
        }

        /// <summary>
        /// Writes the backing fields directly, except Cost, which goes through its setter. That
        /// setter only stores the value, so both paths end the same way.
        /// </summary>
        public void readFromReader(Mono.Data.Sqlite.SqliteDataReader read)
        {
            infoID = read.GetInt32(read.GetOrdinal("id"));
            name = read.GetString(read.GetOrdinal("name"));
            pic = read.GetString(read.GetOrdinal("pic"));
            desc = read.GetString(read.GetOrdinal("desc"));
            descLevelUp = read.GetString(read.GetOrdinal("descLevelUp"));
            type = read.GetInt32(read.GetOrdinal("type"));
            smallType = read.GetInt32(read.GetOrdinal("smallType"));
            maxLv = read.GetInt32(read.GetOrdinal("maxLv"));
            isChooseFirst = read.GetBoolean(read.GetOrdinal("isChooseFirst"));
            effectTarget = read.GetInt32(read.GetOrdinal("effectTarget"));
            // Pieces are split on '#' with empty ones dropped, so "1#2" becomes [1, 2] and "1##2#"
            // also becomes [1, 2].
            Cost = UtilTools.splitInts(read.GetString(read.GetOrdinal("cost")), '#', StringSplitOptions.RemoveEmptyEntries);
            levelUpSilver = read.GetInt32(read.GetOrdinal("levelUpSilver"));
            unLockCondition = UtilTools.splitInts(read.GetString(read.GetOrdinal("unLockCondition")), '#', StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
