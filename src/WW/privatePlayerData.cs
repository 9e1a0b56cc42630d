/*
 * Plain record of one player's name, id, job, guild, level, power and an isRead value, filled
 * entirely through its properties.
 */
using UnityEngine;

namespace WW
{
    public class privatePlayerData
    {
        private int id;
        private string name;
        private int jobId;
        private string guildName;
        private int level;
        /// <summary>
        /// Kept as an int rather than a bool; this class gives its values no meaning.
        /// </summary>
        private int isRead;

        //战斗力
        private int power;

        /// <summary>
        /// Every setter stores the value unchecked, so any range rules must be enforced by the
        /// caller.
        /// </summary>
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

        public string GuildName
        {
            get
            {
                return guildName;
            }

            set
            {
                guildName = value;
            }
        }

        public int JobId
        {
            get
            {
                return jobId;
            }

            set
            {
                jobId = value;
            }
        }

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

        public int IsRead
        {
            get
            {
                return isRead;
            }

            set
            {
                isRead = value;
            }
        }

        public int Level
        {
            get
            {
                return level;
            }

            set
            {
                level = value;
            }
        }
    }
}
