/*
 * Holds shared static values, static lookups against GameData tables, and a few network requests.
 * Awake stores the current component in instance. Most getters fetch one row by id through
 * getTableByID and store it in a matching static field before returning it. They log an error and
 * return null when no row comes back. Each network call builds a JsonCommand and hands it to
 * GameAuxiliary, either without waiting or with a reply callback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace WW
{
    public class MonoHelper : MonoBehaviour
    {

        public static int sign2 = 0;
        /// <summary>
        /// Set in Awake; if several components exist, the last one to awake replaces the earlier
        /// ones.
        /// </summary>
        public static MonoHelper instance;
        
        public static string PrintLog = "《-------打印专用字段-------》";

        public static int qiziNumA;

        public static int qiziNumB;

        public static Vector3 Vec10000 = new Vector3(10000f, 100000f, 100000f);

        void Awake()
        {
            instance = this;
        }
        private Dictionary<int, IReadSql> languages;
        private info_languages infolanguages;
        void Start()
        {
        }

        /// <summary>
        /// Sends role.addRoleGuide with the given guideId and logs the id at error level. No reply
        /// is awaited.
        /// </summary>
        public void SendaddRoleGuide(int id)
        {
            JsonCommand cmd = new JsonCommand("role.addRoleGuide");
            cmd.appendParam("guideId", id);
            GameAuxiliary.sendData(cmd);
            Log.error(id);
        }

        /// <summary>
        /// Collects the WordLimit of every info_name_limit row. It loads the whole table into the
        /// shared dictionary, then fetches each row again by its InfoID. An empty table gives an
        /// empty list, and the order follows the dictionary's enumeration.
        /// </summary>
        public static List<string> get_info_name_limit()
        {

            info_name_limitDic =
           GameData.getInstance.getTableAllData<info_name_limit>(
           TABLE_NAME.info_name_limit);
            List<string> list = new List<string>();
            foreach (info_name_limit v in info_name_limitDic.Values)
            {
                _info_name_limit = GameData.getInstance.getTableByID<info_name_limit>(TABLE_NAME.info_name_limit, v.InfoID);
                list.Add(_info_name_limit.WordLimit);
            }

            return list;
        }

        /// <summary>
        /// These static fields act as caches. Each getter overwrites its field on every call, so a
        /// field holds the last row looked up, or null.
        /// </summary>
        private static info_guild infoguild = new info_guild();

        private static info_guild_member _info_guild_member = new info_guild_member();
        private static info_guild_give _info_guild_give = new info_guild_give();
        private static info_guild_box _info_guild_box = new info_guild_box();
        private static info_novice_new _info_novice_new = new info_novice_new();
        private static info_name _info_name = new info_name();
        private static info_name_limit _info_name_limit = new info_name_limit();
        private static Dictionary<int, IReadSql> info_name_limitDic = new Dictionary<int, IReadSql>();
        /// <summary>
        /// The id defaults to 1 when none is given.
        /// </summary>
        public static info_name getinfo_name(int id = 1)
        {
            _info_name = GameData.getInstance.getTableByID<info_name>(
                    TABLE_NAME.info_name, id
                    );
            if (_info_name != null)
            {
                return _info_name;
            }
            Log.error("没有读到公会数据表");
            return null;
        }

        public static info_novice_new getnovice_new(int id)
        {
            _info_novice_new = GameData.getInstance.getTableByID<info_novice_new>(
                    TABLE_NAME.info_novice_new, id
                    );
            if (_info_novice_new != null)
            {
                return _info_novice_new;
            }
            Log.error("没有读到公会数据表");
            return null;
        }

        public static info_guild_box getGuild_box(int id)
        {
            _info_guild_box = GameData.getInstance.getTableByID<info_guild_box>(
                    TABLE_NAME.info_guild_box, id
                    );
            if (_info_guild_box != null)
            {
                return _info_guild_box;
            }
            Log.error("没有读到公会数据表");
            return null;
        }


        public static info_guild_give getGuild_give(int id)
        {
            _info_guild_give = GameData.getInstance.getTableByID<info_guild_give>(
                    TABLE_NAME.info_guild_give, id
                    );
            if (_info_guild_give != null)
            {
                return _info_guild_give;
            }
            Log.error("没有读到公会数据表");
            return null;
        }

        /// <summary>
        /// Always reads row 1 of the guild table.
        /// </summary>
        public static info_guild getinfo_Guild()
        {
            infoguild = GameData.getInstance.getTableByID<info_guild>(
                    TABLE_NAME.info_guild, 1
                    );
            if (infoguild != null)
            {
                return infoguild;
            }
            Log.error("没有读到公会数据表");
            return null;
        }

        private static info_function_open _info_function_open;
        public static info_function_open getinfo_function_open(int id)
        {
            _info_function_open = GameData.getInstance.getTableByID<info_function_open>(
                    TABLE_NAME.info_function_open, id
                    );
            if (_info_function_open != null)
            {
                return _info_function_open;
            }
            Log.error("没有读到");
            return null;
        }

        public static string GetSoundClipName(int id)
        {
            // Unlike the other getters this one has no null check, so if getTableByID returns
            // null, reading ClipName throws a NullReferenceException.
            return GameData.getInstance.getTableByID<info_soundsetting>(TABLE_NAME.info_soundsetting, id).ClipName;
        }



        /// <summary>
        /// Treats 0 as having no power, and any other value, including a negative one, as having
        /// it.
        /// </summary>
        public bool getPower(int power)
        {
            if (power == 0)
            {
                return false;
            }

            return true;
        }

        public static info_guild_member getinfo_Guild_Member(int id)
        {
            _info_guild_member = GameData.getInstance.getTableByID<info_guild_member>(
                    TABLE_NAME.info_guild_member, id
                    );
            if (_info_guild_member != null)
            {
                return _info_guild_member;
            }
            Log.error("没有读到公会数据表");
            return null;
        }

        private static int rolePosition = 3;

        /// <summary>
        /// Returns the stored rolePosition, initially 3, for every roleId.
        /// </summary>
        public static int isHasPower(int roleId)
        {
            return rolePosition;
        }

        /// <summary>
        /// Requests guild.getMyGuildInfo and routes the reply to getMyGuildInfo_BlackCall through
        /// sendDataWait.
        /// </summary>
        public static void getMyGuildInfo()
        {
            JsonCommand cmd = new JsonCommand("guild.getMyGuildInfo");
            GameAuxiliary.sendDataWait(cmd, getMyGuildInfo_BlackCall);
        }


        /// <summary>
        /// Returns data.isSuccess() in both branches. On success it also searches the scene for an
        /// init_12_social instance, which is null when none exists.
        /// </summary>
        private static bool getMyGuildInfo_BlackCall(ReceiveData data)
        {
            if (data.isSuccess())
            {

                init_12_social obj = MonoBehaviour.FindObjectOfType<init_12_social>();
                return true;
            }
            else
            {
                return data.isSuccess();
            }
        }

        static string userInfo;
        static UILabel temp;
        /// <summary>
        /// On success, builds a summary of Social.localUser's name, id and underage flag, keeps it
        /// in the static userInfo and logs it. Otherwise it logs a failure message.
        /// </summary>
        static void HandleAuthenticated(bool success)
        {
            if (success)
            {

                Log.log("登录成功");

                userInfo = "Username" + Social.localUser.userName +
                    "\nUser ID:" + Social.localUser.id +
                     "\nIsUnderage: " + Social.localUser.underage;

                Log.log(userInfo);
            }
            else
            {

                Log.log("初始化失败");

            }


        }
    }
}
