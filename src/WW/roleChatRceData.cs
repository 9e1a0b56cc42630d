/*
 * Holds one chat message record, either built from a JSON node or left empty and filled through
 * its properties.
 */
using LitJson;




namespace WW
{
    public class roleChatRceData
    {
        private int channel;
        private int roleId;
        /// <summary>
        /// Not read by the JSON constructor, so it stays 0 unless it is set later through
        /// GuildPosition.
        /// </summary>
        private int guildPosition;
        /// <summary>
        /// Named contend here and in the JSON key it is read from.
        /// </summary>
        private string contend;
        private string attach;
        private string roleName;

        private int job;

        public int Channel
        {
            get
            {
                return channel;
            }

            set
            {
                channel = value;
            }
        }

        public int RoleId
        {
            get
            {
                return roleId;
            }

            set
            {
                roleId = value;
            }
        }

        public int GuildPosition
        {
            get
            {
                return guildPosition;
            }

            set
            {
                guildPosition = value;
            }
        }

        public string Contend
        {
            get
            {
                return contend;
            }

            set
            {
                contend = value;
            }
        }

        public string Attach
        {
            get
            {
                return attach;
            }

            set
            {
                attach = value;
            }
        }

        public string RoleName
        {
            get
            {
                return roleName;
            }

            set
            {
                roleName = value;
            }
        }

        public int Job
        {
            get
            {
                return job;
            }

            set
            {
                job = value;
            }
        }

        /// <summary>
        /// Reads six keys directly without checking whether they exist. What a missing key yields
        /// depends on UtilJson.
        /// </summary>
        public roleChatRceData(LitJson.JsonData data)
        {
            channel = UtilJson.getInt(data, "channel");
            roleId = UtilJson.getInt(data, "roleId");
            contend = UtilJson.getStr(data, "contend");
            attach = UtilJson.getStr(data, "attach");
            roleName = UtilJson.getStr(data, "roleName");
            job = UtilJson.getInt(data, "job");
        }

        /// <summary>
        /// Leaves the ints at 0 and the strings at null, for callers that fill the properties
        /// themselves.
        /// </summary>
        public roleChatRceData()
        {
        }
    }
}
