/*
 * Holds static startup settings and the steps run during game start: frame rate, server endpoints,
 * table loading, log switches, and small settings files under Application.persistentDataPath. The
 * link methods compare the current UtilConnection endpoint with a stored URL and call initConnect
 * or initSocketConnect. Those write UtilConnection.ServerIp and ServerPort before opening the
 * connection, so later comparisons see the new endpoint. Table loads go through
 * GameData.getInstance.loadTableAll, one call per table type. The new-card file holds ids
 * separated by '|'; it is seeded with a fixed list and extended by SetNewCard.
 */
using System;
using UnityEngine;


namespace WW{
    public class GameInit
    {
        /// <summary>
        /// Applied to Application.targetFrameRate by initSetting; changing it has no effect until
        /// initSetting runs again.
        /// </summary>
        public static int targetFrameRate = 45;


        public static string fightMatchServerUrl = "";
        public static string gameServerUrl = "";

        public static string fightServerUrl = "";
		public static int fightServerPort = 0;

        /// <summary>
        /// Master switch for LogSendCommand; while it is false, no command is reported as
        /// printable.
        /// </summary>
        public static bool isPrintCommand = false;

        /// <summary>
        /// Returns Unity's Time.time in seconds since the game started; the movement throttles of
        /// 0.1 and 1 that use it are therefore in seconds.
        /// </summary>
        public static float getMsTime()
        {

            return Time.time;
        }

		public static void openLog()
		{

			Log.isDeploy = false;
		}
		public static void closeLog()
		{

			Log.isDeploy = true;
		}

        /// <summary>
        /// Decides whether an outgoing command string is printed: false while isPrintCommand is
        /// off, false when the string contains one of the listed command names, and true otherwise.
        /// Matching is by substring, so the order of tests matters: "fight.roleAcHitRec" is checked
        /// before "fight.roleAcHit" because the shorter name is contained in the longer one, and
        /// swapping them would make roleAcHitRec return false.
        /// </summary>
        public static bool LogSendCommand(string data)
        {
			if (!isPrintCommand)
			{
				return false;
			}


            // Once isPrintCommand is true, a null data throws here.
            if (data.IndexOf("user.ping") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.getPower") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.AcRce") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.MoveRce") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.roleMove") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.addRoleExp") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("role.roleAtt") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.changeHp") >= 0)
            {
				return false;
            }
			else if (data.IndexOf("fight.roleAcHitRec") >= 0)
            {
				return true;
            }
            else if (data.IndexOf("fight.roleAcHit") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.roleSendAc") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.monsterMove") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.monsterAtc") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("fight.attTarget") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("role.ping") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("role.exitMapRec") >= 0)
            {
				return false;
            }
            else if (data.IndexOf("mon.refreshItemRec") >= 0)
            {
				return false;
            }


            return true;
        }


        public static void initDatabase()
        {
            GameData.getInstance.initDatabase("cqLocalInfo.db", false);

        }

        public static void linkFightMatchServerUrl()
        {
            // Connects only when a match server URL is set; unlike the other link methods, it does
            // not compare with the current endpoint, so each call connects again.
            if (!string.IsNullOrEmpty(GameInit.fightMatchServerUrl))
            {
                initConnect(GameInit.fightMatchServerUrl, 8000);
            } 
        }

        public static void linkGameServerUrl()
        {
            // Reconnects only when the current host differs from gameServerUrl; the port is not
            // compared and is always set to 8000.
            if (!UtilConnection.ServerIp.Equals(gameServerUrl))
            {
                initConnect(gameServerUrl, 8000);
            }
        }

        /// <summary>
        /// 主服务器
        /// </summary>
        public static void linkMainServerUrl()
        {
            if (!UtilConnection.ServerIp.Equals(GameLoadInitial.serverUrl))
            {
                initConnect(GameLoadInitial.serverUrl, 8000);
                initConnect(GameLoadInitial.serverUrl, 8000);
                initConnect(GameLoadInitial.serverUrl, 8000);
            }
        }

        public static void loadData_system_setting()
        {

            Log.log("加载预设数据表");
            GameData.getInstance.loadTableAll<system_setting>(TABLE_NAME.system_setting);
        }

        public static void loadData()
        {
            Log.log("加载预设数据表");
            GameData.getInstance.loadTableAll<system_setting>(TABLE_NAME.system_setting);
            GameData.getInstance.loadTableAll<system_error>(TABLE_NAME.system_error);
            GameData.getInstance.loadTableAll<info_morelanguage>(TABLE_NAME.info_morelanguage);
            GameData.getInstance.loadTableAll<pad_bead>(TABLE_NAME.pad_bead);
            GameData.getInstance.loadTableAll<info_card_att>(TABLE_NAME.info_card_att);
            GameData.getInstance.loadTableAll<info_card_new>(TABLE_NAME.info_card_new);
            
            GameData.getInstance.loadTableAll <info_skill >(TABLE_NAME.info_skill);
            GameData.getInstance.loadTableAll<info_chapter>(TABLE_NAME.info_chapter);
        }

        /// <summary>
        /// Loads the preset tables that the CQ screens read whole.
        /// </summary>
        public static void loadData_cq()
        {
            GameData.getInstance.loadTableAll<cq_info_npc>(TABLE_NAME.cq_info_npc);
            GameData.getInstance.loadTableAll<cq_info_coinexchange>(TABLE_NAME.cq_info_coinexchange);
            GameData.getInstance.loadTableAll<cq_info_forge>(TABLE_NAME.cq_info_forge);
            GameData.getInstance.loadTableAll<cq_info_strengthen_base>(TABLE_NAME.cq_info_strengthen_base);
            GameData.getInstance.loadTableAll<cq_info_strengthen>(TABLE_NAME.cq_info_strengthen);
            GameData.getInstance.loadTableAll<cq_info_luckynek>(TABLE_NAME.cq_info_luckynek);
            GameData.getInstance.loadTableAll<cq_info_highcritical>(TABLE_NAME.cq_info_highcritical);
            GameData.getInstance.loadTableAll<cq_info_critical>(TABLE_NAME.cq_info_critical);
            GameData.getInstance.loadTableAll<cq_info_recover>(TABLE_NAME.cq_info_recover);
            GameData.getInstance.loadTableAll<info_rune>(TABLE_NAME.info_rune);
            GameData.getInstance.loadTableAll<info_rune_equip>(TABLE_NAME.info_rune_equip);
            GameData.getInstance.loadTableAll<cq_info_map>(TABLE_NAME.cq_info_map);
            GameData.getInstance.loadTableAll<cq_info_stditems>(TABLE_NAME.cq_info_stditems);
            GameData.getInstance.loadTableAll<cq_info_refining>(TABLE_NAME.cq_info_refining);
            GameData.getInstance.loadTableAll<cq_info_ordbrumap>(TABLE_NAME.cq_info_ordbrumap);
            GameData.getInstance.loadTableAll<cq_info_resetting>(TABLE_NAME.cq_info_resetting);
            GameData.getInstance.loadTableAll<cq_info_charge>(TABLE_NAME.cq_info_charge);
            GameData.getInstance.loadTableAll<cq_info_signin>(TABLE_NAME.cq_info_signin);
            GameData.getInstance.loadTableAll<cq_info_magic_levelfour>(TABLE_NAME.cq_info_magic_levelfour);
            GameData.getInstance.loadTableAll<cq_info_specialring>(TABLE_NAME.cq_info_specialring);
            GameData.getInstance.loadTableAll<cq_info_shop>(TABLE_NAME.cq_info_shop);
            GameData.getInstance.loadTableAll<info_shop>(TABLE_NAME.info_shop);
        }


        public static void initSetting()
        {
            Application.targetFrameRate = GameInit.targetFrameRate;
        }

        /// <summary>
        /// Writes the shared endpoint before calling httpConnect. The link methods compare against
        /// these same fields, so after this call linkGameServerUrl with the same URL does nothing.
        /// GameAuxiliary.disErrorCode is passed as the ReceiveNotify callback.
        /// </summary>
        public static void initConnect(String Url, int port)
        {
            UtilConnection.ServerIp = Url;
            UtilConnection.ServerPort = port;
            UtilConnection.httpConnect(new ReceiveNotify(GameAuxiliary.disErrorCode));
        }

        public static void initSocketConnect()
        {
            UtilConnection.ServerIp = fightServerUrl;
			UtilConnection.ServerPort = fightServerPort;

            // These assignments replace the fight server values just written, so socketConnect
            // sees GameLoadInitial.newServerIp and newServerPort.
            UtilConnection.ServerIp = GameLoadInitial.newServerIp;
            UtilConnection.ServerPort = GameLoadInitial.newServerPort;

            UtilConnection.socketConnect(new ReceiveNotify(GameAuxiliary.disErrorCode));
        }

        public static void linkFightServerUrl()
        {


            // Reconnects when either the host or the port differs from the stored fight server
            // values.
            if (!UtilConnection.ServerIp.Equals(fightServerUrl) || UtilConnection.ServerPort != fightServerPort)
            {
				GameInit.initSocketConnect();
            }
        }

        /// <summary>
        /// Returns the enum name, such as "English", and reports SystemLanguage.Unknown as
        /// "Chinese"; the result is also logged through Log.error with MonoHelper.PrintLog.
        /// </summary>
        public static String GetSystemLanguage()
        {
            SystemLanguage iSystemLanguage = Application.systemLanguage;
            if (iSystemLanguage == SystemLanguage.Unknown)
            {
                iSystemLanguage = SystemLanguage.Chinese;
            }
            Log.error(MonoHelper.PrintLog + iSystemLanguage.ToString());
            return iSystemLanguage.ToString();
        }



        public static string SetGameTxtPath = Application.persistentDataPath + "/SetGameTxt.txt";

        public static bool YinYueOpen = true;

        public static bool YinXiaoOpen = true;





        public static string SetNewCardTxtPath = Application.persistentDataPath + "/SetNewCardTxt.txt";

        //新手卡牌
        public static void ReadNewCardStringGame()
        {
            Log.log("新卡牌初始化");
            // A null read is treated as a missing file: the fixed id list is written, and when
            // GameVariable.noviceXinShou is 1 it is written again through WriteFileFromEndFuGai.
            // With an existing file, only that second write happens, and only when noviceXinShou
            // is 1.
            if (DFileUtil.ReadFile(GameInit.SetNewCardTxtPath) == null)
            {
                Log.log("11111111111111111111");

                //新手
                string strGameName = "5" + "|" + "101" + "|" + "103" + "|" + "2" + "|" + "20" + "|" + "1"+ "|" + "22"+ "|" + "105" ;
                DFileUtil.WriteFileLineFromEnd(GameInit.SetNewCardTxtPath, strGameName);
                if (GameVariable.noviceXinShou == 1)
                {
                    DFileUtil.WriteFileFromEndFuGai(GameInit.SetNewCardTxtPath, strGameName);
                }
            }
            else
            {
                if (GameVariable.noviceXinShou == 1)
                {
                    //新手
                    string str = "5" + "|" + "101" + "|" + "103" + "|" + "2" + "|" + "20" + "|" + "1"+ "|" + "22"+ "|" + "105" ;
                    DFileUtil.WriteFileFromEndFuGai(GameInit.SetNewCardTxtPath, str);
                }
            }
            Log.log("新手登录" + GameVariable.noviceXinShou);
        }

        public static void SetNewCard(string str)
        {
            // Appends by reading the whole file, adding "|" and the new text, and writing
            // everything back: with "5|101" on disk and str "7", the file becomes "5|101|7". A
            // null read concatenates as empty, giving "|7".
            string AllString = DFileUtil.ReadFile(GameInit.SetNewCardTxtPath) + "|" + str;
            DFileUtil.WriteFileFromEndFuGai(GameInit.SetNewCardTxtPath, AllString);
        }

        public static bool isBoolNewCard(int id)
        {
            // Parses the whole file into ids and searches them in order; with the seeded list, id
            // 103 gives true.
            int[] temp = UtilTools.splitInts(DFileUtil.ReadFile(GameInit.SetNewCardTxtPath), '|', StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < temp.Length; i++)
            {
                if (id == temp[i])
                {
                    return true;
                }
            }
            return false;
        }

        public static string SetVedioTxtPath = Application.persistentDataPath + "/SetVedioTxt.txt";
        /// <summary>
        /// 设置视频
        /// </summary>
        public static void SettingVedio()
        {
            // Stores the output of bool.ToString, "True" or "False", which is the exact text
            // ReadSettingVedio compares against.
            DFileUtil.WriteFileLineFromEndFuGai(GameInit.SetVedioTxtPath, GameVariable.IsVeideo.ToString());

        }

        /// <summary>
        /// 读取视频
        /// </summary>
        public static void ReadSettingVedio()
        {
            //读取txt文件第一行数据
            if (DFileUtil.ReadFileLine(GameInit.SetVedioTxtPath) == null)
            {
                // With no file, the current GameVariable.IsVeideo is written so that the next read
                // finds a value.
                SettingVedio();
            }
            else
            {
                // Only an exact "True" on the first line turns video on; any other text, including
                // "true", turns it off.
                if (DFileUtil.ReadFileLine(GameInit.SetVedioTxtPath)[0] == "True")
                {
                    GameVariable.IsVeideo = true;
                }
                else
                {
                    GameVariable.IsVeideo = false;
                }
            }
        }

        public static string languageName;
    }
}
