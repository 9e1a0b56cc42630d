/*
 * Loads, parses and serializes the player's saved game state held in static PadGameVariable
 * collections and counters. Each kind of data uses a pipe-terminated text format: records end with
 * '|' and fields inside a record are comma-separated, so each parse loop stops one short of the
 * split length to skip the empty piece after the last '|'. init() fills the state from local text
 * files; the methods taking a string fill the same collections from that string, and the save
 * methods rebuild such a string from the collections. Chouka and store values are written back at
 * once through send(), which posts the whole serialized map with the user id.
 */
using UnityEngine;
using System.Collections.Generic;

namespace WW
{
	public class padGameData
	{
		/// <summary>
		/// Local loading order: checkpoints, heroes, currency, novice data, unreceived medals, then
		/// checkpoint entry counts; the chouka and store maps are not loaded here but by
		/// initChoukaInfoData and initStoreInfoData from a string.
		/// </summary>
		public static void init(){
			initcheckpointIdList();
			initHeroDataList();
			initCurrency();
			padnovice.readlocalNoviceData();
            initHaveToreceiveMedal();
            initCheckpointEnterList();
        }
		/// <summary>
		/// 开启关卡信息初始化
		/// </summary>
		public static void initcheckpointIdList(){
            // Nothing is loaded when no saved file exists, leaving the list as it was.
            if (TxtWriteAndRead.isHavaTxt("checkpointIdList"))
            {
				string str = TxtWriteAndRead.ReadTxtThird("checkpointIdList");
				Log.log(str);
				string[] checkpointstr=str.Split('|');
				// Example: "1,3,2,0,5,0,0|2,1,0,0,0,0,0|" splits into three pieces, the last
				// empty, so two checkpoints are built; each record needs all seven numbers, in
				// constructor order.
				for(int i=0;i<checkpointstr.Length-1;i++){
					int[] id=UtilTools.splitInts(checkpointstr[i],',',System.StringSplitOptions.RemoveEmptyEntries);
					checkpointData data=new checkpointData(id[0],id[1],id[2],id[3],id[4],id[5],id[6]);
					// Entries are inserted with Add rather than the replace-or-add check used for
					// heroes and entry counts.
					PadGameVariable.checkpointIdList.Add(data.Id,data);
				}
			}
		}
		/// <summary>
		/// 网络加载关卡信息
		/// </summary>
		public static void initcheckpointIdListNet(string data){
			// An empty string adds nothing; unlike the hero and currency loaders there is no
			// default here.
			if (data!="") {
				Log.log(data);
				string[] checkpointstr=data.Split('|');
				for(int i=0;i<checkpointstr.Length-1;i++){
					int[] id=UtilTools.splitInts(checkpointstr[i],',',System.StringSplitOptions.RemoveEmptyEntries);
					checkpointData temp=new checkpointData(id[0],id[1],id[2],id[3],id[4],id[5],id[6]);
					PadGameVariable.checkpointIdList.Add(temp.Id,temp);
				}
			}
		}
		/// <summary>
		/// 保存开启关卡信息
		/// </summary>
		public static string savecheckpointIdList(){
			string temp="";
			foreach(KeyValuePair<int,checkpointData> data in PadGameVariable.checkpointIdList){
				// Writes the seven fields in the same order the constructor and both loaders read
				// them, each record ending in '|', so the result parses back through
				// initcheckpointIdListNet.
				temp+=data.Value.Id.ToString()+","+data.Value.Star_1.ToString()+","+data.Value.Star_2.ToString()+","+data.Value.Star_3.ToString()+","+data.Value.Cond_1.ToString()+","+data.Value.Cond_2.ToString()+","+data.Value.Cond_3.ToString()+"|";
			}
			return temp;
		}
		/// <summary>
		/// 开启英雄信息初始化
		/// </summary>
		public static void initHeroDataList(){
			string str="";
			// Without a saved file the three starter heroes are used, ids 1 to 3, each at level 1
			// with IsTheBattle 0; a saved file replaces that default.
			if(!TxtWriteAndRead.isHavaTxt("heroDataList")){
				str="1,1,0|2,1,0|3,1,0|";
			}
            if (TxtWriteAndRead.isHavaTxt("heroDataList"))
            {
				str=TxtWriteAndRead.ReadTxtThird("heroDataList");
			}
			string[] heroDatastr=str.Split('|');
			for(int i=0;i<heroDatastr.Length-1;i++){
				int[] id=UtilTools.splitInts(heroDatastr[i],',',System.StringSplitOptions.RemoveEmptyEntries);
				heroData data=new heroData();
				data.Id=id[0];
				data.Level=id[1];
				data.IsTheBattle=id[2];
                // Replace-or-add lets this run over a list that already holds the same hero ids
                // without adding a second entry for any id.
                if (PadGameVariable.heroDataList.ContainsKey(data.Id))
                {
					PadGameVariable.heroDataList[data.Id]=data;
				}else{
					PadGameVariable.heroDataList.Add(data.Id,data);
				}

			}
		}
		/// <summary>
		/// 网络加载英雄数据
		/// </summary>
		public static void initHeroDataListNet(string data){
			string str="";
			// An empty string falls back to the same three starter heroes as the local loader.
			if (data=="") {
				str="1,1,0|2,1,0|3,1,0|";
			}
			if (data!="") {
				str=data;
			}
			string[] heroDatastr=str.Split('|');
			for(int i=0;i<heroDatastr.Length-1;i++){
				int[] id=UtilTools.splitInts(heroDatastr[i],',',System.StringSplitOptions.RemoveEmptyEntries);
				heroData temp=new heroData();
				temp.Id=id[0];
				temp.Level=id[1];
				temp.IsTheBattle=id[2];
				if (PadGameVariable.heroDataList.ContainsKey(temp.Id))
				{
					PadGameVariable.heroDataList[temp.Id]=temp;
				}else{
					PadGameVariable.heroDataList.Add(temp.Id,temp);
				}
				
			}
		}
		/// <summary>
		/// 保存英雄数据
		/// </summary>
		public static string saveHeroDataList(){
			string temp="";
			foreach(KeyValuePair<int,heroData> data in PadGameVariable.heroDataList){
				// Emits "id,level,IsTheBattle|" per hero, e.g. "1,1,0|2,1,0|3,1,0|" for the
				// starter set, matching what both loaders parse.
				temp+=data.Value.Id +","+data.Value.Level +","+data.Value.IsTheBattle+"|";
			}
			return temp;
		}
		/// <summary>
		/// 货币初始化
		/// </summary>
		public static void initCurrency(){
            string str;
            if (!TxtWriteAndRead.isHavaTxt("currency")){
                // Default when no file exists: gold, shuliao and medalNum all start at 0.
                str = "0|0|0|";
            }
            else
            {
                str = TxtWriteAndRead.ReadTxtThird("currency");
            }
				
			string[] currency=str.Split('|');
			// Positions are fixed: 0 is gold, 1 shuliao, 2 medalNum. A record with fewer than
			// three pieces or a non-numeric piece throws, and any value parsed before that point
			// has already been assigned.
			PadGameVariable.gold=int.Parse(currency[0]);
			Log.log (PadGameVariable.gold);
			PadGameVariable.shuliao=int.Parse(currency[1]);
			PadGameVariable.medalNum=int.Parse(currency[2]);
		}
		/// <summary>
		/// 加载网络数据
		/// </summary>
		public static void initCurrencyNet(string data){
			string str="";
			// Same format and default as initCurrency, taken from a string instead of a file.
			if (data=="") {
				str="0|0|0|";
			}else{
				str=data;
			}
			string[] currency=str.Split('|');
			PadGameVariable.gold=int.Parse(currency[0]);
			Log.log (PadGameVariable.gold);
			PadGameVariable.shuliao=int.Parse(currency[1]);
			PadGameVariable.medalNum=int.Parse(currency[2]);
		}
		/// <summary>
		/// 保存Currency
		/// </summary>
		public static string saveCurrency(){
			// Example: gold 120, shuliao 5 and medalNum 2 give "120|5|2|", which both currency
			// loaders read back.
			return (PadGameVariable.gold +"|"+PadGameVariable.shuliao +"|"+PadGameVariable.medalNum+"|");
		}

        /// <summary>
        /// 初始化已进入某派遣的最大次次数
        /// </summary>
        public static void initCheckpointEnterList()
        {
            if (TxtWriteAndRead.isHavaTxt("checkpointEnterList"))
            {
                string[] arr = TxtWriteAndRead.ReadTxtThird("checkpointEnterList").Split('|');
                // Each record is "key,value"; a repeated key keeps the last value, e.g. "4,2|4,3|"
                // leaves 4 mapped to 3.
                for (int i = 0; i < arr.Length - 1; i++)
                {
                    int[] temp = UtilTools.splitInts(arr[i], ',', System.StringSplitOptions.RemoveEmptyEntries);
                    int key = temp[0];
                    int value = temp[1];
                    if (PadGameVariable.checkpointEnterList.ContainsKey(key))
                        PadGameVariable.checkpointEnterList[key] = value;
                    else
                        PadGameVariable.checkpointEnterList.Add(key, value);
                }
            }
        }
        /// <summary>
        /// 网络加载已进入某派遣的最大次次数
        /// </summary>
        public static void initCheckpointEnterListNet(string data)
        {
            // Empty input leaves the entry counts untouched.
            if (data != "")
            {
                string[] arr = data.Split('|');
                for (int i = 0; i < arr.Length - 1; i++)
                {
                    int[] temp = UtilTools.splitInts(arr[i], ',', System.StringSplitOptions.RemoveEmptyEntries);
                    int key = temp[0];
                    int value = temp[1];
                    if (PadGameVariable.checkpointEnterList.ContainsKey(key))
                        PadGameVariable.checkpointEnterList[key] = value;
                    else
                        PadGameVariable.checkpointEnterList.Add(key, value);
                }
            }
        }
        /// <summary>
        /// 保存已进入某派遣的最大次次数
        /// </summary>
        public static string saveCheckpointEnterList()
        {
            string str = "";
            foreach (KeyValuePair<int, int> data in PadGameVariable.checkpointEnterList)
            {
                str += data.Key + "," + data.Value + "|";
            }
            return str;
        }
        /// <summary>
        /// 未领取奖牌初始化
        /// </summary>
        public static void initHaveToreceiveMedal()
        {
            if (TxtWriteAndRead.isHavaTxt("haveToreceiveMedal"))
            {
                string str = TxtWriteAndRead.ReadTxtThird("haveToreceiveMedal");
                string[] haveToreceiveMedal_str = str.Split('|');
                for (int i = 0; i < haveToreceiveMedal_str.Length - 1; i++)
                {
                    // Key and value are both the medal number, e.g. "7|9|" gives 7 to 7 and 9 to
                    // 9; entries are added with Add, with no replace-or-add check.
                    PadGameVariable.haveToreceiveMedal.Add(int.Parse(haveToreceiveMedal_str[i]), int.Parse(haveToreceiveMedal_str[i]));
                }
            }
        }
        /// <summary>
        /// 加载网络数据
        /// </summary>
        public static void initHaveToreceiveMedalNet(string data)
        {
            if (data != "")
            {
                string[] haveToreceiveMedal_str = data.Split('|');
                for (int i = 0; i < haveToreceiveMedal_str.Length - 1; i++)
                {
                    PadGameVariable.haveToreceiveMedal.Add(int.Parse(haveToreceiveMedal_str[i]), int.Parse(haveToreceiveMedal_str[i]));
                }
            }
        }
        /// <summary>
        /// 保存haveToReceiveMedal
        /// </summary>
        public static string saveHaveToreceiveMedal()
        {
            string str = "";
            foreach (KeyValuePair<int, int> data in PadGameVariable.haveToreceiveMedal)
            {
                // Only keys are written, which is enough because each loader rebuilds the value
                // from the same number.
                str += data.Key + "|";
            }
            return str;
        }

        public static void initChoukaInfoData(string data )
        {
            if (data != "")
            {
                string[] initChoukaData = data.Split('|');
                // Records are "key,value" with a string key and an int value, e.g.
                // "isfirst,1|ischouka,4|"; a repeated key keeps the last value.
                for (int i = 0; i < initChoukaData.Length-1; i++)
                {
                    string[] singekv = UtilTools.splitStrs(initChoukaData[i], ',', System.StringSplitOptions.RemoveEmptyEntries);
                    string k = singekv[0];
                    int v = int.Parse(singekv[1]);
                    Log.error("id:" + k + " num:" + v);
                    if (PadGameVariable.choukaInfoData.ContainsKey(k))
                    {
                        PadGameVariable.choukaInfoData[k] = v;
                    }
                    else
                    {
                        PadGameVariable.choukaInfoData.Add(k, v);
                    }
                }
            }
            // InitChouka runs even for empty input, so the first-time check sees whatever the map
            // holds after loading.
            InitChouka();
        }

        public static void initStoreInfoData(string data)
        {
            if (data != "")
            {
                // Same parsing as the chouka loader, but nothing else runs afterwards.
                string[] initStoreData = data.Split('|');
                for (int i = 0; i < initStoreData.Length - 1; i++)
                {
                    string[] singekv = UtilTools.splitStrs(initStoreData[i], ',', System.StringSplitOptions.RemoveEmptyEntries);
                    string k = singekv[0];
                    int v = int.Parse(singekv[1]);
                    if (PadGameVariable.storeInfoData.ContainsKey(k))
                    {
                        PadGameVariable.storeInfoData[k] = v;
                    }
                    else
                    {
                        PadGameVariable.storeInfoData.Add(k, v);
                    }
                }
            }
        }

        public static string saveChoukaInfoData()
        {
            string str = "";
            foreach (KeyValuePair<string, int> data in PadGameVariable.choukaInfoData)
            {
                // Output uses the "key,value|" layout both map loaders read.
                str += data.Key + "," + data.Value + "|";
            }
            return str;
        }

        public static string saveStoreInfoData()
        {
            string str = "";
            foreach (KeyValuePair<string, int> data in PadGameVariable.storeInfoData)
            {
                str += data.Key + "," + data.Value + "|";
            }
            return str;
        }

        /// <summary>
        /// 判断是否有key在列表中
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool GetChoukaInfo(string key)
        {
            // Checks presence only; the stored value is ignored.
            if (!PadGameVariable.choukaInfoData.ContainsKey(key))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public static int GetChoukaInfo_Value(string key)
        {
            // A missing key reads as 0, so a stored 0 and an absent key return the same result.
            if (!PadGameVariable.choukaInfoData.ContainsKey(key))
            {
                return 0;
            }
            else
            {
                return PadGameVariable.choukaInfoData[key];
            }
        }
        /// <summary>
        /// 判断是否有key在商城列表中
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool GetStoreInfo(string key)
        {
            if (!PadGameVariable.storeInfoData.ContainsKey(key))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 设置商城列表值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetStoreInfo(string key, int value)
        {
            // Remove then Add acts as an overwrite; then the whole store map, not just this key,
            // is serialized and sent.
            if (PadGameVariable.storeInfoData.ContainsKey(key))
            {
                PadGameVariable.storeInfoData.Remove(key);
            }
            PadGameVariable.storeInfoData.Add(key, value);
            send("storeInfoData", saveStoreInfoData()); 
        }

        /// <summary>
        /// 设置抽卡列表值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetChoukaInfo(string key, int value)
        {
            // Same overwrite-and-send as SetStoreInfo, sending the full chouka map under
            // "choukaInfoData".
            if (PadGameVariable.choukaInfoData.ContainsKey(key))
            {
                PadGameVariable.choukaInfoData.Remove(key);
            }
            PadGameVariable.choukaInfoData.Add(key, value);
            send("choukaInfoData", saveChoukaInfoData());
        }
        public static void InitChouka()
        {
            // First time is decided by the absence of the "isfirst" key, not by its value.
            if (!GetChoukaInfo("isfirst"))
            {
                PadGameVariable.isfirst = true;
            }
            else
            {
                PadGameVariable.isfirst = false;
            }
            // The "ischouka" value, or 0 when absent, becomes the starting cardIndex.
            PadGameVariable.cardIndex = GetChoukaInfo_Value("ischouka");
            Log.log("PadGameVariable.isfirst:" + PadGameVariable.isfirst);
            Log.log("初始choukaindex:" + PadGameVariable.cardIndex);
            Log.error("PadGameVariable.isfirst:" + PadGameVariable.isfirst);
            if (PadGameVariable.isfirst)
            {
                // On a first run PlayStore(3, 0) is called, then storing "isfirst" makes later
                // InitChouka calls skip this branch while the key stays in the map; storing it
                // also sends the chouka map to the server.
                BriraTroHelper.Instance.PlayStore(3, 0);
                SetChoukaInfo("isfirst", 1);
                PadGameVariable.isfirst = false;
            }
        }
        public static void send(string keySet,string valueSet)
        {
            Log.error("send:" + keySet);
            // The same command saves both the store and chouka maps: keySet names the map and
            // valueSet carries its full serialized text, sent with the current userId.
            JsonCommand cm = new JsonCommand("army.armyUserDataSave");
            cm.appendParam("userId", PadGameVariable.userId);
            cm.appendParam("keySet", keySet);
            cm.appendParam("valueSet", valueSet);
            // The callback runs when the reply arrives; it only logs on success and returns the
            // flag.
            GameAuxiliary.sendDataWait(cm, armyUserDataSave_BlackCall);
        }
        public static bool armyUserDataSave_BlackCall(ReceiveData data)
        {
            if (data.isSuccess())
            {
                Log.log("GetRemainTime_BlackCall");
            }
            return data.isSuccess();
        }
    }
}
