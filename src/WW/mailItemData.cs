/*
 * Holds one mail entry decoded from a JSON node. It carries the content and title text, the sender
 * role id, attachment and read flags, the attached items string and three timestamps held as
 * longs. Only items is guarded with hasNode and falls back to an empty string; every other key is
 * read unconditionally.
 */
using System;
using LitJson;

namespace WW
{
    public class mailItemData
    {
        private string content;
        public string Content
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
            }
        }
        /// <summary>
        /// createTime, deadTime and readTime are longs read through getLong, and this class does
        /// not fix their unit.
        /// </summary>
        private long createTime;
        public long CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }
        private long deadTime;
        public long DeadTime
        {
            get
            {
                return deadTime;
            }
            set
            {
                deadTime = value;
            }
        }
        private int fromRoleId;
        public int FromRoleId
        {
            get
            {
                return fromRoleId;
            }
            set
            {
                fromRoleId = value;
            }
        }
        /// <summary>
        /// isAttached and isRead stay as the ints from JSON rather than bools, so callers compare
        /// the raw values.
        /// </summary>
        private int isAttached;
        public int IsAttached
        {
            get
            {
                return isAttached;
            }
            set
            {
                isAttached = value;
            }
        }
        private int isRead;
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
        /// <summary>
        /// items is the raw string from JSON and is not parsed into item records here. It is never
        /// null after the JSON constructor runs.
        /// </summary>
        private string items;
        public string Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        private int mailId;
        public int MailId
        {
            get
            {
                return mailId;
            }
            set
            {
                mailId = value;
            }
        }
        private long readTime;
        public long ReadTime
        {
            get
            {
                return readTime;
            }
            set
            {
                readTime = value;
            }
        }
        private string title;
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }
        private int type;
        public int Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public mailItemData()
        {
        }

        /// <summary>
        /// The keys are read in alphabetical order. This has no effect on the result, because each
        /// one is looked up by name.
        /// </summary>
        public mailItemData(JsonData data)
        {
            content = UtilJson.getStr(data, "content");
            createTime = UtilJson.getLong(data, "createTime");
            deadTime = UtilJson.getLong(data, "deadTime");
            fromRoleId = UtilJson.getInt(data, "fromRoleId");
            isAttached = UtilJson.getInt(data, "isAttached");
            isRead = UtilJson.getInt(data, "isRead");
            // Only items is checked first, so a mail without that key gets an empty string instead
            // of whatever getStr returns for a missing key.
            if (UtilJson.hasNode(data, "items"))
            {
                items = UtilJson.getStr(data, "items");
            }
            else
            {
                items = "";
            }
            mailId = UtilJson.getInt(data, "mailId");
            readTime = UtilJson.getLong(data, "readTime");
            title = UtilJson.getStr(data, "title");
            type = UtilJson.getInt(data, "type");

        }
    }
}
