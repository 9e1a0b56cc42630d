/*
 * Models one entry parsed from LitJson data. cupCustom extends DataSet with a cupCustomBase built
 * from the same JSON object, adds password, description and guild fields, and parses a list of
 * cupCustomRole entries. cupCustomBase and cupCustomRole each read their own keys through UtilJson
 * getters, so every parser here expects one JSON object and reads its fields by key name. The
 * parameterless constructors leave all fields at their defaults, including a null role list.
 */
using System.Collections.Generic;
using LitJson;

namespace WW {
    public class cupCustom : DataSet<cupCustomBase> {

        /// <summary>
        /// Read from the "password" key; IsPW on the base data is a separate flag read from "isPW".
        /// </summary>
        private string password;

        public string Password {
            get {
                return this.password;
            }
            set {
                this.password = value;
            }
        }

        private string custom_desc;

        public string Custom_desc {
            get {
                return this.custom_desc;
            }
            set {
                this.custom_desc = value;
            }
        }

        private List<cupCustomRole> cupcustrole;

        public List<cupCustomRole> Cupcustrole {
            get {
                return this.cupcustrole;
            }
            set {
                this.cupcustrole = value;
            }
        }
        /// <summary>
        /// Kept as an int, read with getInt from "isGuild", not as a bool.
        /// </summary>
        private int isguild;

        public int IsGuild
        {
            get
            {
                return this.isguild;
            }
            set
            {
                this.isguild = value;
            }
        }

        /// <summary>
        /// Filled from the "guildName" key, not "isGuildName".
        /// </summary>
        private string isGuildname;
        public string IsGuildName
        {
            get
            {
                return this.isGuildname;
            }
            set
            {
                this.isGuildname = value;
            }
        }
        
        /// <summary>
        /// Leaves Data and Cupcustrole null; callers using this constructor must assign them before
        /// reading.
        /// </summary>
        public cupCustom() {
            
        }

        /// <summary>
        /// Builds the inherited data field from the same jsonData first, so both objects read one
        /// JSON object; the base uses its own keys.
        /// </summary>
        public cupCustom(JsonData jsonData) {
            //构造基本数据
            data  = new cupCustomBase(jsonData);
            Password = UtilJson.getStr(jsonData, "password");
            Custom_desc = UtilJson.getStr(jsonData, "custom_desc");
            IsGuild = UtilJson.getInt(jsonData, "isGuild");
            IsGuildName = UtilJson.getStr(jsonData, "guildName");

            // The list is created before parsing, so Cupcustrole is an empty list, not null, when
            // roleListStr is not an array or holds no elements.
            Cupcustrole = new List<cupCustomRole>();

            JsonData roleList = UtilJson.getData(jsonData, "roleListStr");
            // Each array element becomes one cupCustomRole in the same order; duplicate elements
            // are kept as separate entries.
            if (roleList.IsArray) {
                //数组有信息
                for (int idx = 0; idx < roleList.Count; idx++) {
                    cupCustomRole temprole = new cupCustomRole(roleList[idx]);
                    Cupcustrole.Add(temprole);
                }
            }
        }
    }
}

namespace WW {
    /// <summary>
    /// Core fields of one entry, filled key by key from JSON by the second constructor.
    /// </summary>
    public class cupCustomBase : WWObject {

        private int create_RoleId;
        /// <summary>
        /// 创建公会ROLEID
        /// </summary>
        public int Create_RoleId {
            get {
                return this.create_RoleId;
            }
            set {
                this.create_RoleId = value;
            }
        }
        private string create_RoleName;
        /// <summary>
        /// 创建公会ROLENAME
        /// </summary>
        public string Create_RoleName {
            get {
                return this.create_RoleName;
            }
            set {
                this.create_RoleName = value;
            }
        }
        private int currNum;
        /// <summary>
        /// 当前挑战人数
        /// </summary>
        public int CurrNum {
            get {
                return this.currNum;
            }
            set {
                this.currNum = value;
            }
        }
        private int custom_infoId;
        /// <summary>
        /// 挑战类型id
        /// </summary>
        public int Custom_infoId {
            get {
                return this.custom_infoId;
            }
            set {
                this.custom_infoId = value;
            }
        }
        private string custom_name;
        /// <summary>
        ///挑战描述 
        /// </summary>
        public string Custom_name {
            get {
                return this.custom_name;
            }
            set {
                this.custom_name = value;
            }
        }
        private int guildId;
        /// <summary>
        /// 创建行会id
        /// </summary>
        public int GuildId {
            get {
                return this.guildId;
            }
            set {
                this.guildId = value;
            }
        }
        /// <summary>
        /// Read from the JSON key "id", not "custom_id".
        /// </summary>
        private int custom_id;

        /// <summary>
        ///挑战id
        /// </summary>
        public int Custom_id {
            get {
                return this.custom_id;
            }
            set {
                this.custom_id = value;
            }
        }
        private bool isPW;

        /// <summary>
        ///是否密码
        /// </summary>
        public bool IsPW {
            get {
                return this.isPW;
            }
            set {
                this.isPW = value;
            }
        }
        private int isState;

        /// <summary>
        ///是否开启挑战  0关闭 1准备开启 2 已开启
        /// </summary>
        public int IsState {
            get {
                return this.isState;
            }
            set {
                this.isState = value;
            }
        }
        /// <summary>
        /// Time values are stored as the raw ints from JSON; no unit conversion happens here.
        /// </summary>
        private int endTimeLose;

        /// <summary>
        ///挑战持续时间
        /// </summary>
        public int EndTimeLose {
            get {
                return this.endTimeLose;
            }
            set {
                this.endTimeLose = value;
            }
        }

        private int readyTimeLose;

        /// <summary>
        ///挑战准备时间
        /// </summary>
        public int ReadyTimeLose {
            get {
                return this.readyTimeLose;
            }
            set {
                this.readyTimeLose = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default: 0, false or null.
        /// </summary>
        public cupCustomBase() {
        }

        /// <summary>
        /// Each property is set through UtilJson getters keyed by the names below; only Custom_id's
        /// key differs from its property name beyond letter case.
        /// </summary>
        public cupCustomBase(JsonData jsonData) {
            //构造基本数据
            Create_RoleId = UtilJson.getInt(jsonData, "create_RoleId");
            Create_RoleName = UtilJson.getStr(jsonData, "create_RoleName");
            CurrNum = UtilJson.getInt(jsonData, "currNum");
            Custom_infoId = UtilJson.getInt(jsonData, "custom_infoId");
            Custom_name = UtilJson.getStr(jsonData, "custom_name");
            GuildId = UtilJson.getInt(jsonData, "guildId");
            Custom_id = UtilJson.getInt(jsonData, "id");
            IsPW = UtilJson.getBool(jsonData, "isPW");
            IsState = UtilJson.getInt(jsonData, "isState");
            EndTimeLose = UtilJson.getInt(jsonData, "endTimeLose");
            ReadyTimeLose = UtilJson.getInt(jsonData, "readyTimeLose");
        }
    }
}
