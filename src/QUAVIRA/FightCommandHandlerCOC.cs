/*
 * Handles the fight-related server replies. Every handler that takes a JsonReceiveData returns
 * receiveData.isSuccess() as its result, and many do nothing else. The rest either write shared
 * static state or pass the whole reply to the FightPreLoad that getFightLoad finds and caches. The
 * shared state includes the map grid and scale string in UtilFight, timers and power in
 * GameVariable.fightData, challenge counters, and the end and hurt result lists and flags on
 * GameVariable. Move, attack and HP changes reach FightPreLoad only after
 * GameVariable.isComepleteJiaZaiFight is set. End-of-fight results arrive as separate replies
 * (endRoleA, endRoleB, HurtRoleA, HurtRoleB), and each one sets its own completion flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
namespace QUAVIRA
{
	public class FightCommandHandlerCOC:IJsonCommandHandler
	{
	
		/// <summary>
		/// 固定区域开启
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool eventOpenArea(JsonReceiveData receiveData)
		{
	
			// The success branch only writes a log line; no state changes.
			if (receiveData.isSuccess()) {
				Log.log ("开启区域（前端判断");
			
			}
			return receiveData.isSuccess ();
		}	
	
		/// <summary>
		/// 触发事件
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool eventId(JsonReceiveData receiveData)
		{
	
			if (receiveData.isSuccess()) {
				// The eventId value is read from the payload only so it can be logged alongside
				// MonoHelper.PrintLog.
				int eventId = UtilJson.getInt (receiveData.Data, "eventId");
				Log.log ("完成事件"+MonoHelper.PrintLog+eventId);
			
			}
			return receiveData.isSuccess ();
		}	
	
		/// <summary>
		/// 获取战场数据列表
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getFightObjList(JsonReceiveData receiveData)
		{
			// Nothing is read from the payload here. Like the other handlers below with an empty
			// success branch, this one only reports the success flag.
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}
		public bool getReConnectInfo(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}

		public bool objSetPoint(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				// The full payload is logged as JSON at warn level; no state is touched.
				Log.warn("fight.objSetPoint receiveData: " + receiveData.Data.ToJson());
			}
			return receiveData.isSuccess ();
		}


		public bool map(JsonReceiveData receiveData)
		{
			// The log comes before the success check, so failed replies are logged as well.
			Log.warn("fight.map receiveData: " + receiveData.Data.ToJson());
			if (receiveData.isSuccess ()) {
				// mapChange is a '|'-separated list of entries, each written as x#y#value. For
				// example, "3#5#2|0#1#7" sets MapListCopy[5,3]=2 and MapListCopy[1,0]=7.
				string[] mapMsg = UtilTools.splitStrs (UtilJson.getStr (receiveData.Data, "mapChange"), '|');
				foreach (string a in mapMsg)
				{
					int[] mapPoint = UtilTools.splitInts (a, '#');
					// Entries outside 0..mapMaxX-1 or 0..mapMaxY-1 are skipped without notice. For
					// example, with mapMaxX of 10, an entry with x=10 is dropped.
					if (mapPoint [1] < UtilFight.mapMaxY && mapPoint [0] < UtilFight.mapMaxX && mapPoint [1] >= 0 && mapPoint [0] >= 0)
					{
						// The grid is indexed row first, so y comes before x.
						UtilFight.MapListCopy[mapPoint [1], mapPoint [0]] = mapPoint [2];
					}
				}
			}
			return receiveData.isSuccess ();
		}

		public bool getMapStr(JsonReceiveData data)
		{

			if (data.isSuccess ()) {
				Log.log ("收到地图数据");

				// Here mapChange is an object that holds mapSacleString, not the '|'-separated
				// string that map() reads. Each reply replaces the stored value.
				UtilFight.MapSacleString = UtilJson.getStr (UtilJson.getData (data.Data, "mapChange"), "mapSacleString");
			}
			return data.isSuccess ();
		}

		public bool continueFight(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}
		public bool pauseFight(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}

		public bool getPower(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}

		public bool getFightInfo(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}

		private static void tipsReSocketConnet(){
			// Shows the translated text for key 800069 through UtilTips, with the second argument
			// set to true.
			UtilTips.showTips (GameTranslation.getTranslationStr(800069),true);
		}

		/// <summary>
		/// ping
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool ping(JsonReceiveData receiveData)
		{
			// The success flag is logged at error level for every ping reply.
			Log.error (receiveData.isSuccess());
			// FightPreLoad is a UnityEngine.Object, so using it as a bool is false both for null
			// and for a destroyed object.
			if (receiveData.isSuccess () && getFightLoad ()) {
				Log.log (getFightLoad ());
				// The round trip in milliseconds is (now - UtilFight.nowSendPingTime) * 1000. For
				// example, a ping sent at 12.30 s and answered at 12.38 s passes 80 to ShowFPS. If
				// nowSendPingTime does not hold this ping's send time, the figure includes the
				// extra time.
				getFightLoad ().ShowFPS((Time.realtimeSinceStartup-UtilFight.nowSendPingTime)*1000);
			}
			return receiveData.isSuccess ();
		}

		/// <summary>
		/// 获取战场倒计时
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getRemainTime(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}


		/// <summary>
		/// 获取倒计时结束时间
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool overTime(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				// The key is the lowercase "overtime". The value is stored as a long in
				// fightData.JiaShiTime, replacing any earlier value.
				long overTime = UtilJson.getLong (receiveData.Data, "overtime");
				GameVariable.fightData.JiaShiTime =overTime;
			}
			return receiveData.isSuccess ();
		}

		/// <summary>
		/// 改变buffer
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool changeBuffer(JsonReceiveData receiveData)
		{
			// The whole reply is forwarded. When no FightPreLoad can be found, the change is
			// dropped, but the handler still returns success.
			if (receiveData.isSuccess () && getFightLoad ()) {
				getFightLoad().changeBuffer (receiveData);
			}
			return receiveData.isSuccess ();
		}
		/// <summary>
		/// 获取战斗
		/// </summary>
		/// <returns>The fight load.</returns>
		public FightPreLoad getFightLoad()
		{
			// The lookup is lazy and cached. Unity's overloaded == treats a destroyed object as
			// null, so a destroyed cached instance triggers a fresh search.
			if (fightLoad == null) {
				// A scene search comes first. FightPreLoad.Instance is used only when no active
				// instance is found; it can also be null, in which case callers skip their
				// forwarding.
				fightLoad = GameObject.FindObjectOfType<FightPreLoad> ();
				if (fightLoad == null) {
					fightLoad = FightPreLoad.Instance;
				}
			}
			return fightLoad;
		}
		/// <summary>
		/// This cache is shared by every handler on this instance.
		/// </summary>
		private FightPreLoad fightLoad;

		/// <summary>
		/// 移动
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool move(JsonReceiveData receiveData)
		{
			// Moves that arrive before isComepleteJiaZaiFight is set are dropped, not queued.
			if (receiveData.isSuccess () && getFightLoad () && GameVariable.isComepleteJiaZaiFight) {
				getFightLoad ().move (receiveData);
			}
			return receiveData.isSuccess ();
		}

		private int aaaa;
		/// <summary>
		///  转换下一张卡牌 
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool changeNextCard(JsonReceiveData receiveData)
		{
			Log.log (aaaa);
			// Unlike move, attack and changeHp, this forwards without waiting for
			// isComepleteJiaZaiFight.
			if (receiveData.isSuccess () && getFightLoad () && getFightLoad ()) {
				getFightLoad ().changeNextCard (receiveData);
			}
			return receiveData.isSuccess ();
		}

		public bool multiply(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				// The key is spelled multiplyRecoveyPower. The read value replaces
				// fightData.MultiplyRecoveyPower.
				int recoveyPower = UtilJson.getInt (receiveData.Data, "multiplyRecoveyPower");
				GameVariable.fightData.MultiplyRecoveyPower = recoveyPower;
			}
			return receiveData.isSuccess ();
		}

		public bool attack(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess () && getFightLoad () && GameVariable.isComepleteJiaZaiFight) {
				// Subject to the same loading gate as move. The reply is handed to attackGo.
				getFightLoad ().attackGo (receiveData);
			}
			return receiveData.isSuccess ();
		}

		public bool getFightObject(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {

				Log.log ("getFightObject receiveData: " + receiveData.Data.ToJson());
				//if objectData is not null
				if (UtilJson.hasNode (receiveData.Data, "objectData")) {
					Log.log ("objectData: " + receiveData.Data.ToJson());

					var dyamicObj = UtilJson.getData (receiveData.Data, "objectData");
					// This call fills the FightPreLoad cache if it is empty, so later handlers
					// skip the scene search.
					getFightLoad ();
				}

			}
			return receiveData.isSuccess ();
		}

		public bool changeHp(JsonReceiveData receiveData)
		{

			// HP changes received before the fight has finished loading are discarded.
			if (receiveData.isSuccess () && getFightLoad () && GameVariable.isComepleteJiaZaiFight) {
				getFightLoad ().changeHp (receiveData);
			}
			return receiveData.isSuccess ();
		}

		public bool drop(JsonReceiveData receiveData)
		{

			// Not gated on isComepleteJiaZaiFight, so drops are forwarded during loading too.
			if (receiveData.isSuccess () && getFightLoad () != null && getFightLoad ()) {
				getFightLoad ().drop (receiveData);
			}
			return receiveData.isSuccess ();
		}



		public bool del(JsonReceiveData receiveData)
		{
			// Also forwarded without the loading gate.
			if (receiveData.isSuccess () && getFightLoad () && getFightLoad ()) {
				Log.log ("删除放兵");
				getFightLoad ().del (receiveData);

			}
			return receiveData.isSuccess ();
		}


		public bool info(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
			}
			return receiveData.isSuccess ();
		}
		/// <summary>
		/// 战斗结束
		/// </summary>
		/// <param name="receiveData">Receive data.</param>
		public bool end(JsonReceiveData receiveData)
		{
			// The log comes before the success check, so it appears even for a failed end reply.
			Log.log ("战斗结束了");
			if (receiveData.isSuccess ()) {
				if (getFightLoad ()) {
					// removeInvokeManager runs before the UI hide is scheduled and before end() is
					// called.
					getFightLoad ().removeInvokeManager ();
				}
				Log.error ("fight.end receiveData: " + receiveData.Data.ToJson ());

				// GameObject.Find only returns active objects, so if CocFightUI is already
				// inactive, nothing is scheduled. The deactivation runs through
				// DTime.ExecuteAfterSeconds with a value of 1.
				GameObject itCocFightUI = GameObject.Find ("CocFightUI");
				if (itCocFightUI != null) {
					DTime.ExecuteAfterSeconds (1,delegate{
						NGUITools.SetActive (itCocFightUI, false);		
					});

				}
				if (getFightLoad ()) {
					// The false argument separates this path from roleStoryEnd, which runs the
					// same sequence with true and does not log the payload.
					getFightLoad ().end (receiveData,false);
				}

			}
			return receiveData.isSuccess ();
		}


		/// <summary>
		/// 战斗结束
		/// </summary>
		/// <param name="receiveData">Receive data.</param>
		public bool roleStoryEnd(JsonReceiveData receiveData)
		{
			Log.error ("故事模式战斗结束了");
			if (receiveData.isSuccess ()) {
				if (getFightLoad ()) {
					getFightLoad ().removeInvokeManager ();
				}

				GameObject itCocFightUI = GameObject.Find ("CocFightUI");
				if (itCocFightUI != null) {
					DTime.ExecuteAfterSeconds (1,delegate{
						NGUITools.SetActive (itCocFightUI, false);		
					});

				}

				if (getFightLoad ()) {
					getFightLoad ().end (receiveData,true);
				}

			}
			return receiveData.isSuccess ();
		}


		private void setStoryFighting(bool istrue, int StarNum){
			FightStartReady fsr = UnityEngine.Object.FindObjectOfType<FightStartReady>();
			// FindObjectOfType returns null when no FightStartReady exists, so setBottomGame is
			// skipped in that case.
			if(fsr != null) {
				fsr.setBottomGame(false);
			}
			var bgObject = GameAuxiliary.getScenePrefab_2("theBattleStory");
			var bloodFather = GameObject.Find ("bloodFather");
		}






		/// <summary>
		/// 结束A
		/// </summary>
		/// <param name="receiveData">Receive data.</param>
		public bool endRoleA(JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				Log.log ("获得A数据");
				JsonData roleList = UtilJson.getData (receiveData.Data, "role");
				// Only the first entry of the role array is used. An empty array makes roleList[0]
				// throw.
				int roleid = UtilJson.getInt (roleList [0], "roleId");
				Log.log ("当前id" + roleid);
				endList elist = new endList (roleList [0]);
				JsonData other = UtilJson.getData (roleList [0], "otherList");
				// A non-empty otherList is read as [wins, failures]. For example, [5,2] sets
				// challenge_wins to 5 and challenge_failure to 2. An empty list leaves both
				// counters unchanged.
				if (other.Count > 0) {
					GameVariable.challenge_wins = (int)other [0];
					GameVariable.challenge_failure = (int)other [1];
				}
				// Slot 1 holds the local role's result and slot 2 holds the other role's result.
				if (roleid == GameVariable.Roler.Data.RoleId) {
					GameVariable.Roler.Ex.addEndList (1, elist);
				} else {
					GameVariable.Roler.Ex.addEndList (2, elist);
				}
				// EndIsA is set only when the reply succeeded.
				GameVariable.EndIsA = true;
			}
			return receiveData.isSuccess ();

		}



			/// <summary>
			/// 结束B
			/// </summary>
			/// <param name="receiveData">Receive data.</param>
			public bool endRoleB(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {

					JsonData roleList = UtilJson.getData (receiveData.Data, "role");
					int roleid = UtilJson.getInt (roleList [0], "roleId");
					Log.log ("当前id" + roleid);
					endList elist = new endList (roleList [0]);
					JsonData other = UtilJson.getData (roleList [0], "otherList");
					if (other.Count > 0) {
						// The same two numbers also feed custom_current and custom_total. For
						// example, [3,10] gives wins 3, custom_current 3, failures 10 and
						// custom_total 10.
						GameVariable.challenge_wins = (int)other [0];
						GameVariable.challenge_failure = (int)other [1];
						GameVariable.custom_current = (int)other [0];
						GameVariable.custom_total = (int)other [1];
						
					}
					if (roleid == GameVariable.Roler.Data.RoleId) {
						GameVariable.Roler.Ex.addEndList (1, elist);
					} else {
						GameVariable.Roler.Ex.addEndList (2, elist);
					}
					// EndIsB is set only on a successful reply.
					GameVariable.EndIsB = true;
				}
				return receiveData.isSuccess ();

			}



			/// <summary>
			/// 结束HurtA
			/// </summary>
			/// <param name="receiveData">Receive data.</param>
			public bool HurtRoleA(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {

					// Only the first entry of hurtList is used. Its fightResultHurtList array is
					// converted by UtilJsonData.RoleFightHurtList.
					JsonData bodyList = UtilJson.getData (receiveData.Data, "hurtList");
					JsonData roleList = UtilJson.getData (bodyList [0], "fightResultHurtList");
					int roleid = UtilJson.getInt (bodyList [0], "roleId");
					// As with the end lists, a matching roleId goes to slot 1 and any other roleId
					// goes to slot 2.
					if (roleid == GameVariable.Roler.Data.RoleId) {

						List<fightHurtList> list1 = UtilJsonData.RoleFightHurtList (roleList);
						GameVariable.Roler.Ex.addHurtList (1, list1);

					} else {

						List<fightHurtList> list2 = UtilJsonData.RoleFightHurtList (roleList);
						GameVariable.Roler.Ex.addHurtList (2, list2);

					}
					// EndHurtA is set only on success.
					GameVariable.EndHurtA = true;
				}
				return receiveData.isSuccess ();

			}

			/// <summary>
			/// 结束HurtB
			/// </summary>
			/// <param name="receiveData">Receive data.</param>
			public bool HurtRoleB(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {

					JsonData bodyList = UtilJson.getData (receiveData.Data, "hurtList");
					JsonData roleList = UtilJson.getData (bodyList [0], "fightResultHurtList");
					int roleid = UtilJson.getInt (bodyList [0], "roleId");
					if (roleid == GameVariable.Roler.Data.RoleId) {

						List<fightHurtList> list1 = UtilJsonData.RoleFightHurtList (roleList);
						GameVariable.Roler.Ex.addHurtList (1, list1);

					} else {

						List<fightHurtList> list2 = UtilJsonData.RoleFightHurtList (roleList);
						GameVariable.Roler.Ex.addHurtList (2, list2);

					}
					// EndHurtB is set only on success.
					GameVariable.EndHurtB = true;
				}
				return receiveData.isSuccess ();

			}

			public bool startFight(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}



			public bool readyFight(JsonReceiveData receiveData)
			{
				// Logged before the check, so both outcomes appear in the log.
				Log.log ("进来"+receiveData.isSuccess ()+MonoHelper.PrintLog);

				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool checkFightId(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			/// <summary>
			/// 放置卡牌
			/// </summary>
			/// <param name="receiveData"></param>
			/// <returns></returns>
			public bool put(JsonReceiveData receiveData)
			{



				// Unity's overloaded != also treats a destroyed FightPreLoad as null. The put is
				// forwarded without the loading gate, after UtilFight.fightStatus is logged at
				// error level.
				if (receiveData.isSuccess () && getFightLoad () != null) {
					Log.error(UtilFight.fightStatus);
					getFightLoad ().put (receiveData);
				}
				return receiveData.isSuccess ();
			}

			public bool fightMacthCancel(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool fightMacth(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}


			public bool fightMacthResult(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool fightBegin(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool isAuto(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool isReady(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool controlUseSkill(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool controlUseRun(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool controlUseGoods(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool controlUseDeff(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool getRouand(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

			public bool isControl(JsonReceiveData receiveData)
			{
				if (receiveData.isSuccess ()) {
				}
				return receiveData.isSuccess ();
			}

	}
}
