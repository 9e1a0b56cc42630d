/*
 * Holds one player's client-side state. The inherited data field carries the RolerBase parsed from
 * server JSON, and this class adds cards keyed by id, coin balances per coin_type, and a hash with
 * a timestamp per md5Type. A nested RolerEx holds items, tasks, mail, partners, ranking lists and
 * fight results. Lookup methods return a default such as null, 0, an empty string or a new empty
 * collection when a key is absent. Most add and set methods overwrite an existing key, but
 * setdataMd5 does so only for a newer timestamp.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using WW;
using System;

namespace WW
{
	/// <summary>
	/// Role是玩家类 包含构造按照服务器返回的jsondata
	/// </summary>
	public class Roler : DataSet<RolerBase>
	{
		private int platform_type;
		private string platform_user_id;//userId
		private long create_time;
		private int is_robot;//是否机器人
		private long modify_time;
		private int fromLocation;//账号来自什么位置
		private int useTeamId;//主城的进攻阵型
		private int endWinCont = 0;

		/// <summary>
		/// The four attack team arrays start null and are only ever replaced whole, through their
		/// properties.
		/// </summary>
		private int[] attackTeam0;
		private int[] attackTeam1;
		private int[] attackTeam2;
		private int[] attackTeam3;

		/// <summary>
		/// Keyed by the id passed to cardsAdd. getCardByInfoId searches the values by Data.InfoID
		/// instead, so the two ids need not match.
		/// </summary>
		private Dictionary<int, Card> cards = new Dictionary<int, Card> ();	//卡牌列表

		/// <summary>
		/// Null until Ex is assigned, because nothing in this class creates a RolerEx; callers must
		/// set it before going through Ex.
		/// </summary>
		private Roler.RolerEx ex;

		private int _guildGongXian;

		/// <summary>
		///  男孩/女孩
		/// </summary>
		private sex_type sex = sex_type.lady;
		/// <summary>
		/// Balances per coin_type; a type that was never set reads as 0 through getCoin.
		/// </summary>
		private Dictionary<coin_type, int> coin = new Dictionary<coin_type, int> ();
		/// <summary>
		/// Pairs a hash string with the time it was recorded, so setdataMd5 can refuse values that
		/// are not newer.
		/// </summary>
		private class dataMd5
		{
			private string md5;
			private long time;
			public string Md5 {
				get {
					return this.md5;
				}
				set {
					md5 = value;
				}
			}

			public long Time {
				get {
					return this.time;
				}
				set {
					time = value;
				}
			}
		}

		private Dictionary<md5Type,dataMd5> dataMd5s = new Dictionary<md5Type, dataMd5>();

		/// <summary>
		/// Starts with an empty RolerBase whose RoleId is explicitly 0.
		/// </summary>
		public Roler ()
		{
			this.data = new RolerBase ();
			this.data.RoleId = 0;
		}

		/// <summary>
		/// Only the base fields come from the JSON, through RolerBase; cards, coins, hashes and Ex
		/// keep their field defaults.
		/// </summary>
		public Roler(LitJson.JsonData jsonData){
			this.data = new RolerBase (jsonData);
		}

		public Dictionary<int, Card> Cards {
			get {
				return this.cards;
			}
			set {
				cards = value;
			}
		}

		/// <summary>
		/// Returns null for an unknown id rather than throwing.
		/// </summary>
		public Card getCard(int id){
			if (this.cards.ContainsKey (id)) {
				return this.cards [id];
			}
			return null;
		}

		public string getCard_Name (int id)
		{
			// Looks the id up in the info_card_new table through GameData, not in this player's
			// cards dictionary.
			return GameData.getInstance.getTableByID <info_card_new>(TABLE_NAME.info_card_new, id).Name;
		}

		public int getCardNum(int id){
			// Id 0 returns 0 without a lookup, and an unknown id also gives 0. For example,
			// holding card 7 with Number 3 gives 3, while asking for 8 gives 0.
			if (id != 0 && getCard (id) != null) {
				return getCard (id).Number;
			}
			return 0;
		}

		//更加infoId遍历
		public Card getCardByInfoId(int infoId){
			// Linear scan that returns the first card whose Data.InfoID matches, or null. If
			// several cards share an InfoID, which one is returned depends on dictionary
			// enumeration order.
			foreach (Card c2 in this.Cards.Values) {
				if (c2.Data.InfoID == infoId) {
					return c2;
				}
			}
			return null;
		}

		public void cardsAdd(int id , Card it){
			if (this.cards.ContainsKey (id)) {
				this.cards [id] = it;
				return;
			}
			this.cards.Add (id,it);
		}

		public void cardsRemove(int id){
			if (this.cards.ContainsKey (id)) {
				this.cards.Remove (id);
			}
		}

		public RolerEx Ex {
			get {
				return this.ex;
			}
			set {
				ex = value;
			}
		}

		/// <summary>
		/// 该角色的等级
		/// </summary>
		/// <returns>The level string.</returns>
		public string getLevelStr(){
			// Reads the level from the global GameVariable.Roler, not from this instance's data,
			// so any Roler shows that global player's level.
			return "Lv " + GameVariable.Roler.data.Level.ToString ();
		}

		/// <summary>
		/// 获取当前角色的男性女性
		/// </summary>
		public sex_type Sex {
			get {
				return this.sex;
			}
			set {
				sex = value;
			}
		}

		public int getCoin (coin_type type)
		{
			if (coin.ContainsKey (type)) {
				return coin [type];
			} else {
				return 0;
			}
		}

		/// <summary>
		/// 设置该用户的
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="coinInt">Coin int.</param>
		public void setCoin(coin_type type, int coinInt){
			// Creates the entry on the first call for a type and overwrites it afterwards.
			if (coin.ContainsKey (type)) {
				coin [type] = coinInt;
			} else {
				coin.Add (type, coinInt);
			}
		}

		public string getdataMd5(md5Type type){
			if(dataMd5s.ContainsKey(type)){
				return dataMd5s [type].Md5;
			}else{
				return "";
			}
		}

		public void setdataMd5(md5Type type,string md5,long time){
			if(dataMd5s.ContainsKey(type)){
				Roler.dataMd5 it = dataMd5s [type];
				// A stored entry is replaced only when the new time is strictly later. With a
				// stored time of 100, a call with 100 is ignored and a call with 101 updates both
				// the hash and the time.
				if (it.Time < time) {
					it.Time = time;
					it.Md5 = md5;
					dataMd5s [type] = it;
				}
			}else{
				// The first value stored for a type is kept whatever its time.
				dataMd5 newDataMd5 = new dataMd5 ();
				newDataMd5.Time = time;
				newDataMd5.Md5 = md5;
				dataMd5s [type] = newDataMd5;
			}
		}

		/// <summary>
		/// Extra per-player collections for items, tasks, mail, partners, rankings, fight results
		/// and new-info flags; each dictionary starts empty and EndTaskStr starts null.
		/// </summary>
		public class RolerEx
		{
			private Dictionary<int,Item> items = new Dictionary<int, Item>();
			private Dictionary<int,RoleTask> roleTaskList = new Dictionary<int, RoleTask> ();
			private List<roleTop> toplist = new List<roleTop>();
			private Dictionary<int,List<roleTop>> topDic = new Dictionary<int, List<roleTop>>();
			private Dictionary<int, endList> endDic = new Dictionary<int, endList> ();
			private Dictionary<int, List<fightHurtList>> hurtListDic = new Dictionary<int, List<fightHurtList>> ();
			private Dictionary<int,RolerMail> mailList = new Dictionary<int, RolerMail>();
			private Dictionary<int,RolePartner> partners = new Dictionary<int, RolePartner>();
			private string endTaskStr;
			private int usedPoint;
			private RolerTask rolerTask = new RolerTask();

			private Dictionary<newInfoType, bool> newInfo = new Dictionary<newInfoType, bool>();

			public int UsedPoint {
				get {
					return this.usedPoint;
				}
				set {
					usedPoint = value;
				}
			}

			public Dictionary<int, Item> Items {
				get {
					return this.items;
				}
				set {
					items = value;
				}
			}

			public int getMaxPoint ()
			{
				return 0;
			}

			public int getLeftPoint ()
			{
				return this.getMaxPoint () - this.usedPoint;
			}

			public Dictionary<int, RoleTask> RoleTaskList {
				get {
					return this.roleTaskList;
				}
				set {
					roleTaskList = value;
				}
			}

			public void taskAdd(int id , RoleTask it){
				if (this.roleTaskList.ContainsKey (id)) {
					this.roleTaskList [id] = it;
					return;
				}
				this.roleTaskList.Add (id,it);
			}


			public Dictionary<int, RolerMail> MailList {
				get {
					return this.mailList;
				}
				set {
					mailList = value;
				}
			}

			public void addMail(RolerMail itRolerMail){
				// Keyed by the mail's own MailId, so a mail whose id is already stored replaces
				// the earlier one.
				if (!mailList.ContainsKey (itRolerMail.MailId)) {
					mailList.Add (itRolerMail.MailId, itRolerMail);
				} else {
					mailList [itRolerMail.MailId] = itRolerMail;
				}
			}

			public void delMail(int id){
				if (mailList.ContainsKey (id)) {
					mailList.Remove (id);
				}
			}

			public int getMialMaxId(){
				// Returns the largest mail id, or 0 when there is no mail. Because the search
				// starts at 0, a set of only negative ids also gives 0; ids 3, 9 and 5 give 9.
				if (mailList.Keys.Count == 0) {
					return 0;
				}
				int idRet = 0;
				foreach(int id in mailList.Keys){
					if (id > idRet) {
						idRet = id;
					}
				}
				return idRet;
			}

			/// <summary>
			/// The user's partners (user.usePartner/delPartner/buyPartner "userPartner"), keyed by InfoID.
			/// </summary>
			public Dictionary<int, RolePartner> Partners {
				get {
					return this.partners;
				}
			}

			/// <summary>
			/// Adds or replaces by InfoID, so one partner never appears twice.
			/// </summary>
			public void addPartner(RolePartner itRolePartner){
				// Keyed by InfoID, not by any separate partner id.
				partners [itRolePartner.InfoID] = itRolePartner;
			}

			public RolerMail getMail(int id){
				if (this.mailList.ContainsKey (id)) {
					return mailList[id];
				}
				return null;
			}



			public RolerTask RolerTask {
				get {
					return this.rolerTask;
				}
				set {
					rolerTask = value;
				}
			}

			public Dictionary<int, List<fightHurtList>> HurtListDic {
				get {
					return this.hurtListDic;
				}
				set {
					hurtListDic = value;
				}
			}

			public string EndTaskStr {
				get {
					return this.endTaskStr;
				}
				set {
					endTaskStr = value;
				}
			}

			public void addEndList(int i,endList list){
				if (endDic == null) {
					endDic = new Dictionary<int, endList> ();
				}
				if (endDic.ContainsKey (i)) {
					endDic [i] = list;
				}else{
					endDic.Add(i,list);
				}
			}

			public endList getEndList(int i){
				// A missing key returns a new endList that is not stored, so changes made to it
				// are not kept.
				if (endDic.ContainsKey (i)) {
					return endDic [i];
				} else {
					return new endList ();
				}
			}

			public void addHurtList(int i,List<fightHurtList> list){
				// HurtListDic has a public setter, so the dictionary is rebuilt here if it was set
				// to null before the list for key i is added or replaced.
				if (hurtListDic == null) {
					hurtListDic = new Dictionary<int, List<fightHurtList>> ();
				}
				if (hurtListDic.ContainsKey (i)) {
					hurtListDic [i] = list;
				}else{
					hurtListDic.Add(i,list);
				}
			}

			public List<fightHurtList> getHurtList(int i){
				// Like getEndList, a missing key gives a fresh empty list that is not stored.
				if (hurtListDic.ContainsKey (i)) {
					return hurtListDic [i];
				} else {
					return new List<fightHurtList>();
				}
			}

			public void addTopList(int topType,List<roleTop> list){
				// Lists are stored per topType and replaced whole. getTopList returns the stored
				// list itself, so a caller who edits it changes the cached ranking.
				if (topDic == null) {
					topDic = new Dictionary<int, List<roleTop>> ();
				}
				if (topDic.ContainsKey (topType)) {
					topDic [topType] = list;
				}else{
					topDic.Add(topType,list);
				}
			}

			public List<roleTop> getTopList(int topType){
				if (topDic.ContainsKey (topType)) {
					return topDic [topType];
				} else {
					return new List<roleTop>();
				}
			}

			public bool isNewInfo(newInfoType type){
				// A type that was never set reads as false, the same as one set to false.
				if (newInfo.ContainsKey (type) && newInfo [type]) {
					return true;
				} else {
					return false;
				}
			}

			public void setNewInfo(newInfoType type ,bool isNew){
				// Creates the flag on first use and overwrites it afterwards.
				if (newInfo.ContainsKey (type)) {
					newInfo [type] = isNew;
				} else {
					newInfo.Add (type, isNew);
				}
			}
		}

		public int Platform_type {
			get {
				return this.platform_type;
			}
			set {
				platform_type = value;
			}
		}

		public string Platform_user_id {
			get {
				return this.platform_user_id;
			}
			set {
				platform_user_id = value;
			}
		}

		public long Create_time {
			get {
				return this.create_time;
			}
			set {
				create_time = value;
			}
		}

		public int Is_robot {
			get {
				return this.is_robot;
			}
			set {
				is_robot = value;
			}
		}

		public long Modify_time {
			get {
				return this.modify_time;
			}
			set {
				modify_time = value;
			}
		}

		public int FromLocation {
			get {
				return this.fromLocation;
			}
			set {
				fromLocation = value;
			}
		}

		public int UseTeamId {
			get {
				return this.useTeamId;
			}
			set {
				useTeamId = value;
			}
		}

		public int EndWinCont {
			get {
				return this.endWinCont;
			}
			set {
				endWinCont = value;
			}
		}

		public int[] AttackTeam0 {
			get {
				return this.attackTeam0;
			}
			set {
				attackTeam0 = value;
			}
		}

		public int[] AttackTeam1 {
			get {
				return this.attackTeam1;
			}
			set {
				attackTeam1 = value;
			}
		}

		public int[] AttackTeam2 {
			get {
				return this.attackTeam2;
			}
			set {
				attackTeam2 = value;
			}
		}

		public int[] AttackTeam3 {
			get {
				return this.attackTeam3;
			}
			set {
				attackTeam3 = value;
			}
		}
	}
}
