/*
 * Drives the client side of entering a fight. A matching or reconnect reply is parsed into
 * GameVariable.fightData, and the fight server address is copied into both GameInit and
 * GameLoadInitial. The socket is then reconnected, and a one-second repeating timer keeps sending
 * ready or check requests. readyFightNofity is the shared reply handler: it does its work once per
 * fight while fightStatus is fightStatus_no, fills the A and B role lists and records the local
 * role's side in roleOwn. The static sign flag lets the loading scene open once per fight, until
 * exitFight or duanFight clears it. A grid of map cells indexed [y, x] is also kept, with a copy
 * that decides which cells may be cleared.
 */
using UnityEngine;
using System;
using LitJson;

namespace WW
{
	public class UtilFight
	{
		public static bool noviceJinRuZhaoDou;

		/**
		 * 发送心跳时间
		 * */
		public static float nowSendPingTime;
		/// <summary>
		/// Timer handle from InvokeManager.addTimeCount for the repeating sendReadyFight call; the
		/// sendReadyFightIndex2 handle below is for the repeating sendgetFightInfo call.
		/// </summary>
		public static int sendReadyFightIndex = 0;
		public static int sendReadyFightIndex2 = 0;
		/// <summary>
		/// 0 until the loading scene has been set up for the current fight, then 1. Only exitFight
		/// and duanFight put it back to 0.
		/// </summary>
		static int sign = 0;
		/// <summary>
		/// Counts sendgetFightInfo calls for the whole run; it is only ever incremented.
		/// </summary>
		static int x = 0;
		/// <summary>
		/// Starts as the fixed name from getFightMapRandom and is replaced by the scene map name of
		/// each parsed fight.
		/// </summary>
		public static string fightMap = getFightMapRandom ();
		/// <summary>
		/// "A" or "B" once readyFightNofity finds the local role on that side, otherwise "".
		/// </summary>
		public static string roleOwn = "";
		public static int fightMoveInvokeIndex = 0;
		public static int fightMoveInvokeIndex_2 = 0;

		/// <summary>
		/// Planar distance on the x-z plane, ignoring y, truncated to an int. For example, (0,·,0)
		/// to (3,·,4) gives 5, and (0,·,0) to (0.5,·,0) gives 0.
		/// </summary>
		public static int getLength (Vector3 from, Vector3 end)
		{
			return (int)(Math.Sqrt (Math.Pow ((double)(from.x - end.x), (double)2) + Math.Pow ((double)(from.z - end.z), (double)2)));
		}

		/// <summary>
		/// Returns a step offset, not an absolute point, of about speed units from from toward end,
		/// with y always 0. Example: from (0,0) to (6,8) the length is 10, so speed 2 gives (1.2,
		/// 0, 1.6). Because the length is truncated, points less than 1 apart give a zero step.
		/// </summary>
		public static Vector3 getMovePoint (Vector3 from, Vector3 end, float speed)
		{
			float lenth = getLength (from, end);   
			if (lenth != 0) {
				float pointX = (float)(speed / lenth * (end.x - from.x));
				float pointZ = (float)(speed / lenth * (end.z - from.z));
				// Each axis is clamped to the remaining distance so a large speed lands on end
				// instead of passing it. With speed 20 on the example above, (12,16) becomes
				// (6,8).
				if (Math.Abs (end.x - from.x) < Math.Abs (pointX)) {
					pointX = (end.x - from.x);
				}
				if (Math.Abs (end.z - from.z) < Math.Abs (pointZ)) {
					pointZ = (end.z - from.z);
				}
				return new Vector3 (pointX, 0, pointZ);
			} else {
				return new Vector3 (0, 0, 0);
			}
		}

		/// <summary>
		/// objs must hold at least four boxed ints, in the order fight type, info id, map id, map
		/// monster id. A missing element or a different boxed type makes the unboxing throw.
		/// </summary>
		public static void startFight (params object[] objs)
		{
			JsonCommand req = new JsonCommand ("fight.fightBegin");
			req.appendParam ("fightType", (int)objs.GetValue (0));
			req.appendParam ("infoId", (int)objs.GetValue (1));
			req.appendParam ("mapId", (int)objs.GetValue (2));
			req.appendParam ("mapMonsterId", (int)objs.GetValue (3));
			GameAuxiliary.sendDataWait (req, startFightNotify);
		}

		/// <summary>
		/// Reads the fight id out of userStatus only on success, and returns true whatever the
		/// outcome.
		/// </summary>
		public static bool startFightNotify (ReceiveData data)
		{
			if (data.isSuccess ()) {
				int fightId = UtilJson.getInt (UtilJson.getData (((JsonReceiveData)data).Data, "userStatus"),
					                         "fightId");
				JsonCommand req = new JsonCommand ("fight.getfightObject");
				req.appendParam ("fightId", fightId);
			}
			return true;
		}

		/// <summary>
		/// Takes the fight node directly rather than a server reply. Unlike enterFightNotify, it
		/// schedules sendgetFightInfo, which checks that the fight id is still valid before asking
		/// for reconnect data.
		/// </summary>
		public static bool enterFightNotify_2 (LitJson.JsonData data)
		{
			if (data != null) {
				
				Log.error ("enterFightNotify_2 ");
				// Resetting to fightStatus_no is what lets readyFightNofity process the reply for
				// this new fight.
				fightStatus = fightStatus.fightStatus_no;
				UtilJsonData.getFightData (data);
				FightData fi = GameVariable.fightData;
				fightMap = fi.getSceneMapStr ();
				GameInit.fightServerPort = GameLoadInitial.newServerPort = fi.Port;
				GameInit.fightServerUrl = GameLoadInitial.newServerIp = fi.Ip;
				Log.error (GameInit.fightServerPort + MonoHelper.PrintLog + GameInit.fightServerUrl);
				// The socket is reconnected after the port and address are set, so the connection
				// goes to the fight server just parsed.
				GameInit.initSocketConnect ();
				sendReadyFightIndex2 = InvokeManager.addTimeCount (sendgetFightInfo, 1.0f, InvokeManager.FOREVER);
			}
			return true;
		}

		public static bool enterFightNotify (ReceiveData data)
		{
			// Ignores failed replies. On success, the fight data sits under the
			// fightMatchingResult node.
			if (data.isSuccess ()) {
				Log.error ("enterFightNotify ");
				LitJson.JsonData fightMatchingResult = UtilJson.getData (((JsonReceiveData)data).Data,
					                                       "fightMatchingResult");
				fightStatus = fightStatus.fightStatus_no;
				UtilJsonData.getFightData (fightMatchingResult);
				FightData fi = GameVariable.fightData;
				fightMap = fi.getSceneMapStr ();
				GameInit.fightServerPort = GameLoadInitial.newServerPort = fi.Port;
				GameInit.fightServerUrl = GameLoadInitial.newServerIp = fi.Ip;
				GameInit.initSocketConnect ();
				// Repeats every second until removed. readyFightNofity only removes the
				// sendReadyFightIndex2 timer, so this one keeps firing, but sendReadyFight does
				// nothing once fightStatus has left fightStatus_no.
				sendReadyFightIndex = InvokeManager.addTimeCount (sendReadyFight, 1f, InvokeManager.FOREVER);
			}
			return true;
		}

		public static void sendReadyFight ()
		{
			// While still not ready, a readyFight request goes out on every tick; readyFightNofity
			// ignores replies after the first successful one.
			if (fightStatus == fightStatus.fightStatus_no) {
				JsonCommand req = new JsonCommand ("fight.readyFight");
				req.appendParam ("fightId", GameVariable.fightData.FightID);
				GameAuxiliary.sendDataWait (req, readyFightNofity);
				// Opens the loading scene only on the first tick of a fight, and only when an
				// object named after the fight map is not already in the hierarchy. The loader is
				// told to load that map additively.
				if (sign == 0) {
					sign = 1;
					if (GameObject.Find (fightMap) == null) {
						GameObject sc = GameAuxiliary.createScene ("0_loading");
						if (GameVariable.noviceXinShou < 2) {
							sc.transform.localPosition = MonoHelper.Vec10000;//让战斗loading消失 
						}
						NGUITools.SetActive (sc, true);
						loading a = sc.GetComponent<loading> ();
						a.LevelName = fightMap;
						a.IsAdd = true;
					}
				}
			}
		}

		public static void sendgetFightInfo ()
		{
			// Every third call (x = 3, 6, 9, ...) reconnects the socket before sending the check
			// again.
			x++;
			if (x % 3 == 0) {
				Log.log (x);
				GameInit.initSocketConnect ();
			}
			JsonCommand req = new JsonCommand ("fight.checkFightId");
			req.appendParam ("fightId", GameVariable.fightData.FightID);
			GameAuxiliary.sendDataWait (req, checkFightIdNofity);
		}

		/// <summary>
		/// Success moves on to requesting reconnect data. Failure clears the stored fight id and
		/// tears down through chongxinJiazai, which reloads scene 0 and relinks the main server.
		/// </summary>
		public static bool checkFightIdNofity (ReceiveData data)
		{
			Debug.Log ("jinlai");
			if (data.isSuccess ()) {
				goReFightInfo ();
			} else {
				GameVariable.fightData.FightID = 0;
				chongxinJiazai ();
			}
			return data.isSuccess ();
		}

		/// <summary>
		/// Reconnect data comes back through readyFightNofity, the same handler as a normal ready
		/// reply, so it fills the role lists the same way.
		/// </summary>
		public static void goReFightInfo ()
		{

			JsonCommand	req = new JsonCommand ("fight.getReConnectInfo");
			req.appendParam ("fightId", GameVariable.fightData.FightID);

			Log.error ("FightID" + GameVariable.fightData.FightID + MonoHelper.PrintLog + "战斗重连中" + GameVariable.Roler.Data.RoleId);
			GameAuxiliary.sendDataWait (req, readyFightNofity);
			if (sign == 0) {
				sign = 1;
				if (GameObject.Find (fightMap) == null) {
					GameObject sc = GameAuxiliary.createScene ("0_loading");
					if (GameVariable.noviceXinShou < 2) {
						sc.transform.localPosition = MonoHelper.Vec10000;//让战斗loading消失 
					}
					NGUITools.SetActive (sc, true);
					loading a = sc.GetComponent<loading> ();
					a.LevelName = "zhandouzuobiao";

					// isCallBalck is cleared here while loading, and readyFightNofity sets it back
					// to true.
					loading.isCallBalck = false;
					a.LevelName = fightMap;
					a.IsAdd = true;
				}
			}
		}

		public static bool testFighttNofity (ReceiveData data)
		{
			UnityEngine.Debug.LogError (MonoHelper.PrintLog + "testFight创建Socket5");
			if (data.isSuccess ()) {
				UnityEngine.Debug.LogError (MonoHelper.PrintLog + "testFight创建Socket6");
				UnityEngine.Debug.LogError (MonoHelper.PrintLog + "fightStatus " + fightStatus);
			}
			return data.isSuccess ();
		}

		public static string getFightMapRandom ()
		{
			return "map_1";
		}

		public static bool isB ()
		{
			// True only when the local role was found on side B; an empty roleOwn gives false.
			if (roleOwn.Equals ("B")) {
				return true;
			}
			return false;
		}

		public static bool isOwn (string own)
		{
			if (roleOwn.Equals (own)) {
				return true;
			}
			return false;
		}

		private static string mapString = "";
		private static string mapSacleString = "";
		public static string MapString {
			get {
				return mapString;
			}
			set {
				mapString = value;
			}
		}

		public static string MapSacleString {
			get {
				return mapSacleString;
			}
			set {
				mapSacleString = value;
			}
		}

		public static fightStatus fightStatus = fightStatus.fightStatus_no;

		/// <summary>
		/// Work happens only on a successful reply while fightStatus is still fightStatus_no, so
		/// repeated or late replies are ignored. The method still returns the success flag.
		/// </summary>
		public static bool readyFightNofity (ReceiveData data)
		{
			if (data.isSuccess ()) {
				
				if (fightStatus == fightStatus.fightStatus_no) {
					fightStatus = fightStatus.fightStatus_ready;
					// Stops the repeating fight id check started by enterFightNotify_2.
					InvokeManager.removeTimeCount (sendReadyFightIndex2);
					LitJson.JsonData fight = UtilJson.getData (((JsonReceiveData)data).Data, "fight");
					UtilJsonData.getFightData (fight);
					FightData fi = GameVariable.fightData;
					Log.log ("GameVariable.fightData.MultiplyRecoveyPower " + GameVariable.fightData.MultiplyRecoveyPower);
					// Cleared before the scan so a role missing from both sides leaves no side
					// claimed.
					roleOwn = "";//清空控制权
					LitJson.JsonData a_Role = UtilJson.getData (fight, "a_Role");
					// The fight node must contain a_Role and b_Role arrays, because getData
					// returns null for a missing key and Count would then throw.
					for (var i = 0; i < a_Role.Count; i++) {
						FightRoleInfo fri = new FightRoleInfo (a_Role [i]);
						fi.A.Add (fri);
						if (fri.Id == GameVariable.Roler.Data.RoleId) {
	                        Log.log(MonoHelper.PrintLog + "AAAAAA");
							fi.FightControlInfo = new FightControlInfo (a_Role [i], fri);
							roleOwn = "A";
						}
					}
					LitJson.JsonData b_Role = UtilJson.getData (fight, "b_Role");
					// Side B is scanned after side A, so if the local role id appears on both
					// sides, FightControlInfo and roleOwn end up as B.
					for (var i = 0; i < b_Role.Count; i++) {
						FightRoleInfo fri = new FightRoleInfo (b_Role [i]);
						fi.B.Add (fri);
						if (fri.Id == GameVariable.Roler.Data.RoleId) {
							fi.FightControlInfo = new FightControlInfo (b_Role [i], fri);
							roleOwn = "B";
						}
					}
					loading lo = GameObject.FindObjectOfType<loading> ();
					loading.isCallBalck = true;
					SceneManagers.pushScene (SceneManagers.MainUI, false);
					noviceJinRuZhaoDou = true;
					Log.log (UtilJson.hasNode (fight, "aWarFlag"));
					// The war flags are optional and keep their previous values when absent. A
					// missing beginTime is read as 0 by getLong.
					if (UtilJson.hasNode (fight, "aWarFlag")) {
						GameVariable.aWarFlag = UtilJson.getInt (fight, "aWarFlag");
					}
					if (UtilJson.hasNode (fight, "bWarFlag")) {
						GameVariable.bWarFlag = UtilJson.getInt (fight, "bWarFlag");
					}
					GameVariable.beginTime = UtilJson.getLong (fight, "beginTime");
				}
			}
			return data.isSuccess ();
		}

		/// <summary>
		/// Clearing sign lets the next fight open its loading scene again. The fight map scene is
		/// unloaded before the socket closes.
		/// </summary>
		public static void exitFight ()
		{
			sign = 0;
			GameAuxiliary.UnloadScene (fightMap);
			UtilConnection.sockeClose ();
			RenderSettings.ambientLight = GameColor.HexToColor ("DDDDDD");

		}

		private static int[,] mapList;
		private static int[,] mapListCopy;

		public static int[,] MapList {
			get {
				return mapList;
			}
			set {
				mapList = value;
			}
		}

		public static int[,] MapListCopy {
			get {
				return mapListCopy;
			}
			set {
				mapListCopy = value;
			}
		}
		public static int mapMaxY;
		public static int mapMaxX;

		/// <summary>
		/// Coordinates outside mapMaxX by mapMaxY are ignored. Non-zero values are always written.
		/// Writing 0 only happens when the same cell in mapListCopy is 0: if mapListCopy[2,3] is 1,
		/// setMapSingle(3, 2, 0) leaves mapList unchanged.
		/// </summary>
		public static void setMapSingle (int x, int y, int go)
		{
			if (y < mapMaxY && y >= 0 && x < mapMaxX & x >= 0) {
				if (go == 0) {
					if (checkMapSingleBack (x, y)) {
						mapList [y, x] = go;
					}
				} else {
					mapList [y, x] = go;
				}
			}
		}

		/// <summary>
		/// Reads mapListCopy, not mapList, with no bounds check, so coordinates outside the grid
		/// throw IndexOutOfRangeException.
		/// </summary>
		public static bool checkMapSingle (int x, int y)
		{
			if (mapListCopy [y, x] == 0) {
				return true;
			}
			return false;
		}

		public static bool checkMapSingleBack (int x, int y)
		{
			if (mapListCopy [y, x] == 0) {
				return true;
			}
			return false;
		}

		private static GameObject item;

		public static void showLogin ()
		{
		}

		/// <summary>
		/// Clears all timer actions before destroying the timer, socket and HTTP components on the
		/// persistent object; Unity performs the destruction at the end of the frame. It then loads
		/// build scene 0 asynchronously and reconnects to the main server.
		/// </summary>
		public static void duanFight ()
		{
			InvokeManager.DelAllAction ();
			GameObject.Destroy (EternalGameObject.getInstance ().GetComponent<InvokeManager> ());
			GameObject.Destroy (EternalGameObject.getInstance ().GetComponent<SocketConnectBehaviour> ());
			GameObject.Destroy (EternalGameObject.getInstance ().GetComponent<HttpConnectBehaviour> ());
			sign = 0;
			UnityEngine.SceneManagement.SceneManager.LoadSceneAsync (0);
			GameInit.linkMainServerUrl ();
			Log.error (MonoHelper.PrintLog + "duanFight");
		}

		public static void chongxinJiazai ()
		{
			duanFight ();
		}
	}        
}
