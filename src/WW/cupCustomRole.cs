/*
 * One role's entry inside a cupCustom, parsed from one element of the roleListStr array.
 */
using LitJson;

namespace WW {
    public class cupCustomRole : WWObject {
        
        /// <summary>
        /// Filled from "customId", not "id", and held as a long.
        /// </summary>
        private long id;
        public long Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }

        /// <summary>
        /// Not read by the JSON constructor, so it stays null unless assigned afterwards.
        /// </summary>
        private string actorsprite;
        public string Actorsprite {
            get {
                return this.actorsprite;
            }
            set {
                this.actorsprite = value;
            }
        }

        /// <summary>
        /// Filled from the "guildName" key.
        /// </summary>
        private string actortribalname;
        public string Actortribalname {
            get {
                return this.actortribalname;
            }
            set {
                this.actortribalname = value;
            }
        }

        private int customScore;
        public int CustomScore {
            get {
                return this.customScore;
            }
            set {
                this.customScore = value;
            }
        }

        private string name;
        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }

        /// <summary>
        /// An int, unlike the long Id.
        /// </summary>
        private int roleId;
        public int RoleId {
            get {
                return this.roleId;
            }
            set {
                this.roleId = value;
            }
        }

        /// <summary>
        /// Read as a long from "coldTime"; no unit conversion is applied.
        /// </summary>
        private long coldTime;
        public long ColdTime {
            get {
                return coldTime;
            }
            set {
                coldTime = value;
            }
        }

        /// <summary>
        /// Leaves all fields at their defaults.
        /// </summary>
        public cupCustomRole() {
            
        }

        /// <summary>
        /// Reads six keys through UtilJson getters; Id and ColdTime use getLong, and the rest use
        /// getInt or getStr.
        /// </summary>
        public cupCustomRole(JsonData jsonData) {
            Id = UtilJson.getLong(jsonData, "customId");
            Name = UtilJson.getStr(jsonData, "name");
            CustomScore = UtilJson.getInt(jsonData, "customScore");
            Actortribalname = UtilJson.getStr(jsonData, "guildName");
            RoleId = UtilJson.getInt(jsonData, "roleId");
            ColdTime = UtilJson.getLong(jsonData, "coldTime");
        }
    }
}
