/*
 * Describes one server entry as plain get/set properties on top of WWObject, where the only logic
 * is isCanEnter, which reads status. Name starts as "Global" while the other strings start null
 * and every number starts at 0. An entry that was never filled therefore reports status 0 and
 * cannot be entered.
 */
namespace WW {
    public class WWServers : WWObject {

        string areaName;
        string name = "Global";
        string beginTime;
        /// <summary>
        /// beginTime and datetime are strings, while beginTimeLong and listShowTimeLong hold
        /// numeric times, and nothing here keeps the two forms in step.
        /// </summary>
        long beginTimeLong;
        long listShowTimeLong;
        int id;
        int isNew;
        int isTest;
        string prompt;
        int status;
        string url;
        string datetime;
        int serverId;
        int isRecommended;

        public string AreaName {
            get { return this.areaName; }
            set { this.areaName = value; }
        }

        public string Name {
            get { return this.name; }
            set { this.name = value; }
        }

        public string BeginTime {
            get { return this.beginTime; }
            set { this.beginTime = value; }
        }

        public long BeginTimeLong {
            get { return this.beginTimeLong; }
            set { this.beginTimeLong = value; }
        }

        public long ListShowTimeLong {
            get { return this.listShowTimeLong; }
            set { this.listShowTimeLong = value; }
        }

        public int Id {
            get { return this.id; }
            set { this.id = value; }
        }

        public int IsNew {
            get { return this.isNew; }
            set { this.isNew = value; }
        }

        public int IsTest {
            get { return this.isTest; }
            set { this.isTest = value; }
        }

        public string Prompt {
            get { return this.prompt; }
            set { this.prompt = value; }
        }

        public int Status {
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// Status 0, 5 and 6 block entry, and every other value allows it. For example, 1 or 2
        /// returns true, and so does a code the list does not name, such as -1.
        /// </summary>
        public bool isCanEnter() {
            if (status==0 || status==5 || status==6) {
                return false;
            }
           

            return true;
        }

        public string Url {
            get { return this.url; }
            set { this.url = value; }
        }

        public string Datetime {
            get { return this.datetime; }
            set { this.datetime = value; }
        }

        public int ServerId {
            get { return this.serverId; }
            set { this.serverId = value; }
        }

        public int IsRecommended {
            get { return this.isRecommended; }
            set { this.isRecommended = value; }
        }
    }
}
