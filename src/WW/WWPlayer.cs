/*
 * Holds a player's platform type and id, numeric user id, identifier string, server id and a
 * Data_userVerify object, each behind a plain get/set property with no checks. It derives from
 * WWObject and adds no behavior of its own.
 */
using System;
namespace WW {
    public class WWPlayer : WWObject {

        int platformType;
        string platformID;
        int userID;
        string identifier;
        int serverId;
        Data_userVerify use_Data_userVerify;

        public int UserID {
            get { return this.userID; }
            set { this.userID = value; }
        }

        public string Identifier {
            get { return this.identifier; }
            set { this.identifier = value; }
        }

        public int ServerId {
            get { return this.serverId; }
            set { this.serverId = value; }
        }

        public Data_userVerify Use_Data_userVerify {
            get { return this.use_Data_userVerify; }
            set { this.use_Data_userVerify = value; }
        }

        public int PlatformType {
            get { return this.platformType; }
            set { this.platformType = value; }
        }

        public string PlatformID {
            get { return this.platformID; }
            set { this.platformID = value; }
        }
    }    
}
