/*
 * Boots the app once per process: it loads audio preferences and settings from the local database,
 * and turns the configured server entry into an HTTP endpoint. It then sends the first requests
 * for company info, the job list and tips. Static dictionaries keyed by id cache the parsed server
 * data; the AddByArray and AddBySingle helpers fill them and replace an entry that has the same
 * id. The query helpers filter the job cache by its flags. It also holds the logged-in user,
 * reloads that user's application and favorite lists, and keeps a 59-second SMS resend timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WW;
using UnityEngine;
using LitJson;
using System.Linq;




	public class JobsLoadInitial:MonoBehaviour
	{
		/// <summary>
		/// Holds a bare "host:port" entry until Connection or httpConnection rewrites it into a
		/// full URL.
		/// </summary>
		public static string serverUrl = "";
		public static string testPingServerUrl;
		[HideInInspector]
		public static bool isLog = true;
		[HideInInspector]
		public static bool isShowLog = false;
		public static bool isOpenMd5 = false;
		public static string[] allServer;
		[HideInInspector]
		public static string newServerIp;
		[HideInInspector]
		public static int newServerPort;
		[HideInInspector]
		public static int serverInt;
		/// <summary>
		/// Filled in ConnecOnEnable; Connection and httpConnection index it, so they must run after
		/// that.
		/// </summary>
		private static string[] serverList;
		string testScrUrl = "http://www.jobsportal.example/db/cqLocalInfo.db";
		int sign;
		public static bool isConnet = false;
		[HideInInspector]
		public static string version;
		/// <summary>
		/// Overwritten by every Awake, so it points at the most recently awakened instance.
		/// </summary>
		public static JobsLoadInitial Instance;
		public static Dictionary<int,ServerData> serverDic = new Dictionary<int, ServerData>();
		DownloadItem m_item;
		private static string serverName = "JobsServer";
		public static string gameServerUrl;
		/// <summary>
		/// Key into serverDic used by ConSocketNew; nothing connects when the key is absent.
		/// </summary>
		public static int lastServerId;
		/// <summary>
		/// Caches keyed by server id. Apply and favorite entries are keyed by JobsId, so each job
		/// has at most one of each.
		/// </summary>
		public static Dictionary<long, JobsCompanyInfo> JobsCompanyList = new Dictionary<long, JobsCompanyInfo> ();
		public static Dictionary<long, JobsTipsInfo> JobsTipsInfoList = new Dictionary<long, JobsTipsInfo> ();
		public static Dictionary<long, JobsJobsInfo> JobsJobsInfoList = new Dictionary<long, JobsJobsInfo> ();
		public static Dictionary<long, JobsApplyInfo> JobsApplyInfoList = new Dictionary<long, JobsApplyInfo> ();
		public static Dictionary<long, JobsFavoriteInfo> JobsFavoriteInfoList = new Dictionary<long, JobsFavoriteInfo> ();
		int yinyue,yinxiao;
		private static GameObject tipsRoot;
		void Awake()
		{
			Instance=this;
			// The GameVariable flag makes the startup work run only once, even if this component
			// awakes again after a scene reload.
			if(!GameVariable.isLoadSQL)
			{
				GameVariable.isLoadSQL = true;
				isOpenMd5 = false;
				Log.log(sign);
				Debug.Log("Version of the runtime: " + Application.unityVersion);
				new getMapData();
				if(CQGameVariable.isbugly) {
					InitBuglySDK();
				}
				// Unity's integer Random.Range excludes its upper bound, so the index lies between
				// 10000 and 99998.
				GameVariable.commandIndex = UnityEngine.Random.Range(10000, 99999);
				GameInit.openLog();
				GameInit.closeLog();
				GameInit.initSetting();
				if (isOpenMd5) {
					string ds = Application.persistentDataPath;       //获取对应平台手机的路径
					// Removes the stale local file before downloading; ConnecOnEnable then runs
					// from DownloadFinish instead of right away.
					if (System.IO.File.Exists(ds + "/cqLocalInfo.byte")) {
						Log.error ("机那里");
						System.IO.File.Delete (ds + "/cqLocalInfo.byte");
					}			
					OnStart (ds);		
				} else {
					ConnecOnEnable ();
				}
			}

		}

		void OnStart(string path)
		{
			m_item= new WWWDownloadItem(testScrUrl, path);
			m_item.StartDownload(DownloadFinish);
		}

		void DownloadFinish(){
			ConnecOnEnable ();
		}
		void ConnecOnEnable ()
		{
			// Order matters: audio preferences first, then the database before system_setting,
			// because the server list is read from those settings. httpConnection needs serverList
			// to be filled.
			ONStart ();
			GameInit.isPrintCommand = true;
			// Entries are "host:port" separated by '|'; serverInt picks one, and index 0 is used
			// when serverInt is past the end. The setting comes from the local database's
			// system_setting table, loaded here first.
			GameInit.initDatabase();
			GameInit.loadData_system_setting();
			serverList=UtilEnum.getSystemValueStrArr("server.Server");
			// Resets the choice to the first server entry on each startup.
			serverInt=0;
			version="0.1.0";
			Log.log("serverList "+serverList);
			Log.log("serverList.Length "+serverList.Length);
			allServer=serverList;
			httpConnection ();
		}
		void OnEnable()
		{
		}




		public static void Connection()
		{
			isConnet = true;
			Log.error(serverInt);
			Debug.Log("是否输出"+isLog);
			if (serverInt < serverList.Length)
				serverUrl = serverList [serverInt];
			else
				serverUrl = serverList [0];


			testPingServerUrl = serverUrl;
			string[] strs = testPingServerUrl.Split (new char[]{ ':' });
			if (strs.Length == 2) {
				newServerIp = strs [0];
				newServerPort =Convert.ToInt32(strs [1]);
			} else {
				Log.error ("服务器设置错误");
			}
			serverUrl ="http://"+ serverUrl+"/TF_Login/json";
			Log.log("serverUrl "+serverUrl);
			UtilConnection.addServerIPLists(ServerType.GameServer, serverUrl);
			GameInit.initSocketConnect();
			GameVariable.getPlayer ();
			GameInit.closeLog ();
			if (isShowLog) {
				ShowDebugInPhone.instance.isShow=true;
			}
		}

		/// <summary>
		/// Reconnects to the server remembered in lastServerId, using its LAN address and port from
		/// serverDic.
		/// </summary>
		public static void ConSocketNew()
		{
			if (serverDic.ContainsKey (lastServerId)) {
				ConnectionNew (serverDic [lastServerId].LanIp, serverDic [lastServerId].Port);
			}

		}
		public static void ConnectionNew(string ip,int port)
		{
			isConnet = true;
			newServerIp = ip;
			newServerPort = port;
			UtilConnection.addServerIPLists(ServerType.GameServer, ip + ":" + port);
			GameInit.initSocketConnect();
			GameVariable.getPlayer ();
		}

		public static void httpConnection()
		{
			if (serverInt < serverList.Length)
				serverUrl = serverList [serverInt];
			else
				serverUrl = serverList [0];
			string[] strServer = serverUrl.Split (new char[]{ ':' });
			int gameport = 10001;
			if (strServer.Length == 2) {
				gameport = int.Parse (strServer [1]);
			}
			serverUrl ="http://"+ serverUrl+ "/"+serverName+"/json";
			gameServerUrl = serverUrl;
			GameInit.initConnect(gameServerUrl,gameport);
			UtilConnection.addServerIPLists(ServerType.GameServer, gameServerUrl);
			Log.warn("serverUrl "+serverUrl);

			// Startup requests go out as soon as the HTTP endpoint is registered.
			sendReadMailBreak ();
		}
		/// <summary>
		/// Sends three HTTP commands, each carrying the app version; only the first also reports
		/// device name, type, model, unique identifier and OS.
		/// </summary>
		public static void sendReadMailBreak() {
			
			Log.log ("读取没有附件的邮件");
			JsonCommand com = new JsonCommand ("jobs.companyInfoGet");
			Debug.Log ("Version of the runtime: " + Application.version);
			com.appendParam ("version", Application.version);
			com.appendParam("deviceName", SystemInfo.deviceName);//设备名称
			com.appendParam("deviceType", SystemInfo.deviceType);//设备类型
			com.appendParam("deviceModel", SystemInfo.deviceModel);//设备模式
			com.appendParam("deviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier);//设备唯一标识符
			com.appendParam("operatingSystem", SystemInfo.operatingSystem);
			GameAuxiliary.sendDataHttp (com);
			JsonCommand com1 = new JsonCommand ("jobs.getJobsList");
			com1.appendParam ("version", Application.version);
			com1.appendParam ("isOpen", 1);
			GameAuxiliary.sendDataHttp (com1);
			JsonCommand com2 = new JsonCommand ("jobs.JobsTipsSelectAll");
			com2.appendParam ("version", Application.version);
			GameAuxiliary.sendDataHttp (com2);

		}
		/// <summary>
		/// A missing key counts as on (1); only a stored 0 turns music or sound effects off.
		/// </summary>
		void ONStart()
		{

			if (PlayerPrefs.HasKey ("yinyue")) {
				yinyue = PlayerPrefs.GetInt ("yinyue");
			} else {
				yinyue = 1;
			}
			if (PlayerPrefs.HasKey ("yinxiao")) {
				yinxiao = PlayerPrefs.GetInt ("yinxiao");
			} else {
				yinxiao = 1;
			}
			if (yinyue == 0) {
				GameInit.YinYueOpen = false;
			} else {
				GameInit.YinYueOpen = true;
			}
			if (yinxiao == 0) {
				GameInit.YinXiaoOpen = false;
			} else {
				GameInit.YinXiaoOpen = true;
			}
		}


		private void InitBuglySDK() {

		}

		//Jobs start
		public static void JobsCompanyListAddByArray(JsonData data){

			if (data.IsArray) {
				Log.warn("JobsCompanyListAddByArray "+data.Count);
				for (int i = 0; i < data.Count; i++) {
					JobsCompanyListAddBySingle(data[i]);
				}
			}
		}


		/// <summary>
		/// Loads the prefab on first use and caches it. Unity's null check also treats a destroyed
		/// object as null, so the prefab reloads in that case.
		/// </summary>
		public static GameObject getTipsRoot()
		{
			if (tipsRoot == null)
				tipsRoot = GameAuxiliary.getPrefabGlobal ("ngui_tips/TipsRoot");
				
			return tipsRoot;
		}

		/// <summary>
		/// When the CompanyId is already cached, the newer object replaces the older one, so the
		/// last item received wins.
		/// </summary>
		public static void JobsCompanyListAddBySingle(JsonData data){
			if (data != null) {
				JobsCompanyInfo h = new JobsCompanyInfo(data);
				if (h != null) {
					if (JobsCompanyList.ContainsKey (h.CompanyId)) {
						JobsCompanyList [h.CompanyId] = h;
					} else {
						JobsCompanyList.Add (h.CompanyId, h);
					}
				}
			}
		}



		public static JobsCompanyInfo JobsCompanyInfoGet(long id)
		{


			if (JobsCompanyList.ContainsKey (id)) {
				return JobsCompanyList [id];
			}
			return null;
		}
		/// <summary>
		/// Resolves in two steps: the tip by its id, then its JobsId in the job cache. Returns null
		/// if either lookup misses.
		/// </summary>
		public static JobsJobsInfo getJobsInfoByTipsId(int id)
		{
			Log.warn ("getJobsInfoByTipsId id "+id);
			Log.warn ("JobsTipsInfoList  "+JobsTipsInfoList.Count);
			JobsJobsInfo it=null;
			if (JobsTipsInfoList.ContainsKey (id)) {
				 it = JobsJobsInfoById (JobsTipsInfoList [id].JobsId);
			}
			return it;
		}


		public static void JobsTipsInfoListAddByArray(JsonData data){

			if (data.IsArray) {
				Log.warn("JobsTipsInfoListAddByArray "+data.Count);
				for (int i = 0; i < data.Count; i++) {
					JobsTipsInfoListAddBySingle(data[i]);
				}
			}
		}
		public static void JobsTipsInfoListAddBySingle(JsonData data){
			if (data != null) {
				JobsTipsInfo h = new JobsTipsInfo(data);
				if (h != null) {
					if (JobsTipsInfoList.ContainsKey (h.TipsId)) {
						JobsTipsInfoList [h.TipsId] = h;
					} else {
						JobsTipsInfoList.Add (h.TipsId, h);
					}
				}
			}
		}
		public static void JobsJobsInfoListAddByArray(JsonData data){

			if (data.IsArray) {
				Log.warn("JobsJobsInfoListAddByArray "+data.Count);
				for (int i = 0; i < data.Count; i++) {
					JobsJobsInfoListAddBySingle(data[i]);
				}
			}
			// Refreshes the main UI after every merge, even when the data was not an array.
			uiMain um=FindObjectOfType<uiMain> ();
			if(um!=null)um.init ();
		}
		/// <summary>
		/// Sort key is JobsId minus Sort when Sort is positive, otherwise JobsId, ascending.
		/// Example: JobsId 100 with Sort 50 has key 50 and comes before JobsId 60 with Sort 0 (key
		/// 60). OrderBy is deferred, so the keys are computed only when the result is enumerated.
		/// </summary>
		public static IEnumerable<JobsJobsInfo> getJobsListBySort(List<JobsJobsInfo>list){
			return list.OrderBy (data => { 
				long xiaoid=0;
				if(data.Sort>0)
				{
					xiaoid=-data.Sort+ data.JobsId; 
				}else
				{
					xiaoid=data.JobsId;
				}
				return xiaoid; 
			});
		}
		public static void JobsJobsInfoListAddBySingle(JsonData data){
			if (data != null) {
				JobsJobsInfo h = new JobsJobsInfo(data);
				if (h != null) {
					if (JobsJobsInfoList.ContainsKey (h.JobsId)) {
						JobsJobsInfoList [h.JobsId] = h;
					} else {
						JobsJobsInfoList.Add (h.JobsId, h);
					}
				}
			}
		}
		public static JobsJobsInfo JobsJobsInfoById(long jobsId)
		{

			if (JobsJobsInfoList.ContainsKey (jobsId)) {
				return JobsJobsInfoList [jobsId];
			}
			return null;
		}
		/// <summary>
		/// These filters return jobs in dictionary enumeration order, not sorted; getJobsListBySort
		/// can order them.
		/// </summary>
		public static List<JobsJobsInfo>  jobsInfoListByFrist()
		{
			List<JobsJobsInfo>list=new List<JobsJobsInfo> ();
			foreach(JobsJobsInfo j in JobsJobsInfoList.Values)
			{
				if(j.IsFrist==1)
				{
					list.Add (j);
				}
			}
			return list;
		}
		public static List<JobsJobsInfo>  jobsInfoListByJingXuan()
		{
			List<JobsJobsInfo>list=new List<JobsJobsInfo> ();
			foreach(JobsJobsInfo j in JobsJobsInfoList.Values)
			{
				if(j.IsJingXuan==1)
				{
					list.Add (j);
				}
			}
			return list;
		}
		public static List<JobsJobsInfo>  jobsInfoListByJoyType(int type)
		{
			List<JobsJobsInfo>list=new List<JobsJobsInfo> ();
			foreach(JobsJobsInfo j in JobsJobsInfoList.Values)
			{
				if(j.JobsType== type)
				{
					list.Add (j);
				}
			}
			return list;
		}
		/// <summary>
		/// Only jobs with IsOpen equal to 1 are included, not every cached job.
		/// </summary>
		public static List<JobsJobsInfo>  jobsInfoListByAll()
		{
			List<JobsJobsInfo>list=new List<JobsJobsInfo> ();
			foreach(JobsJobsInfo j in JobsJobsInfoList.Values)
			{
				if(j.IsOpen== 1)
				{
					list.Add (j);
				}
			}
			return list;
		}
		/// <summary>
		/// Favorites whose job is not in the job cache are left out.
		/// </summary>
		public static List<JobsJobsInfo>  jobsFavoriteInfoListByAll()
		{
			List<JobsJobsInfo>list=new List<JobsJobsInfo> ();
			foreach(JobsFavoriteInfo fav in JobsFavoriteInfoList.Values)
			{
				JobsJobsInfo j = JobsJobsInfoById (fav.JobsId);
				if (j != null) {
					list.Add (j);
				}
			}
			return list;
		}
		public static List<JobsJobsInfo>  jobsInfoListByTop3()
		{
			List<JobsJobsInfo>list=new List<JobsJobsInfo> ();
			foreach(JobsJobsInfo j in JobsJobsInfoList.Values)
			{
				if(j.IsTop== 1)
				{
					list.Add (j);
				}
			}
			return list;
		}

		public static List<JobsJobsInfo>  jobsInfoListByTopWeek()
		{
			List<JobsJobsInfo>list=new List<JobsJobsInfo> ();
			foreach(JobsJobsInfo j in JobsJobsInfoList.Values)
			{
				if(j.IsWeekTop== 1)
				{
					list.Add (j);
				}
			}
			return list;
		}
		/// <summary>
		/// Must be assigned before closeMain or openJobsInfo is called; both call it directly.
		/// </summary>
		public static uiMain ituiMain;
		public static void closeMain()
		{
			ituiMain.showMain (false);
		}
		public void openJobsInfo(JobsJobsInfo it,string fromId ,string posId)
		{
			if (it != null) {
				ituiMain.showMain (false);
				Log.error ("fromId "+fromId);
				Log.error ("posId "+posId);
				// The defaults are applied before the UI, the analytics event and viewJobs use the
				// ids, so all three get the same values.
				if (fromId.checkStrNull ()) {
					fromId = "unknow";
				}
				if (posId.checkStrNull ()) {
					posId = "unknow";
				}
				ituiMain.showJobsInfo (it,fromId,posId );
				BriraTroHelper.instance.CountUmeng_Event ("viewJobsCount", "jobsId", it.JobsId, "companyId", it.CompanyId,"fromId",fromId,"posId",posId);
				viewJobs (it.JobsId,fromId,posId);
			}
		}

		public static void JobsApplyInfoListAddByArray(JsonData data){

			if (data.IsArray) {
				for (int i = 0; i < data.Count; i++) {
					JobsApplyInfoListAddBySingle(data[i]);
				}
			}
		}
		/// <summary>
		/// Keyed by JobsId, so a later application for the same job replaces the earlier one.
		/// </summary>
		public static void JobsApplyInfoListAddBySingle(JsonData data){
			if (data != null) {
				JobsApplyInfo h = new JobsApplyInfo(data);
				if (h != null) {
					if (JobsApplyInfoList.ContainsKey (h.JobsId)) {
						JobsApplyInfoList [h.JobsId] = h;
					} else {
						JobsApplyInfoList.Add (h.JobsId, h);
					}
				}
			}
		}

		public static void JobsApplyInfoListDelByID(long jobsId)
		{
			if (JobsApplyInfoList.ContainsKey (jobsId)) {
				JobsApplyInfoList.Remove (jobsId);
			}
		}

		public static bool JobsCheckApply(long jobsId)
		{
			return JobsApplyInfoList.ContainsKey (jobsId);
		}
		/// <summary>
		/// Returns the cached jobs whose applications have the given ApplyType, skipping
		/// applications whose job is not cached.
		/// </summary>
		public static List<JobsJobsInfo> JobsApplyInfoListAddByType(int type)
		{
			List<JobsJobsInfo> list=new  List<JobsJobsInfo>();


			foreach(JobsApplyInfo apply in JobsApplyInfoList.Values)
			{
				if (apply.ApplyType == type) {
					JobsJobsInfo j = JobsJobsInfoById (apply.JobsId);
					if (j != null) {
						list.Add (j);
					}
				}
			}
			return list;
		}

		public static void JobsFavoriteInfoListAddByArray(JsonData data){

			if (data.IsArray) {
				for (int i = 0; i < data.Count; i++) {
					JobsFavoriteInfoListAddBySingle(data[i]);
				}
			}
		}
		public static void JobsFavoriteInfoListAddBySingle(JsonData data){
			if (data != null) {
				JobsFavoriteInfo h = new JobsFavoriteInfo(data);
				if (h != null) {
					if (JobsFavoriteInfoList.ContainsKey (h.JobsId)) {
						JobsFavoriteInfoList [h.JobsId] = h;
					} else {
						JobsFavoriteInfoList.Add (h.JobsId, h);
					}
				}
			}
		}
		public static void JobsFavoriteInfoListDelByID(long jobsId)
		{
			if (JobsFavoriteInfoList.ContainsKey (jobsId)) {
				JobsFavoriteInfoList.Remove (jobsId);
			}
		}

		public static bool JobsCheckFavorite(long jobsId)
		{
			return JobsFavoriteInfoList.ContainsKey (jobsId);
		}

		/// <summary>
		/// Swaps in an empty user object rather than null, so getUserId and isLoginUser keep
		/// working. The company, job and tip caches are kept.
		/// </summary>
		public static void clearUserInfo()
		{
			jobsUserInfoData = new JobsUserInfo ();
			JobsFavoriteInfoList.Clear ();
			JobsApplyInfoList.Clear ();
		}

		/// <summary>
		/// Returns true when the user's RealName is set, as judged by checkStrNull.
		/// </summary>
		public static bool isUserExpain()
		{
			JobsUserInfo info = jobsUserInfoData;
			if (info != null) {
				if (!info.RealName.checkStrNull ()) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns 0 only when there is no user object; an empty object returns its own default
		/// UserId.
		/// </summary>
		public static long getUserId()
		{
			if (jobsUserInfoData != null)
				return jobsUserInfoData.UserId;
			return 0;
		}
		public static bool isLoginUser()
		{
			if (jobsUserInfoData != null) {
				if (!jobsUserInfoData.MobilePhone.checkStrNull ()) {
					return true;
				}
			}
			return false;
		}
		public static JobsUserInfo jobsUserInfoData = new JobsUserInfo ();
		/// <summary>
		/// Replaces the current user and then requests extra info, applications and favorites for
		/// that UserId. jobsUserExplainBySingle merges into whatever object is current, so it has
		/// to run after this replacement.
		/// </summary>
		public static void JobsUserInfoBySingle(JsonData data){
			if (data != null) {
				jobsUserInfoData = new JobsUserInfo (data);
				//根据user id读取 完整信息
				JsonCommand com = new JsonCommand ("jobs.userExplainInfoGet");
				com.appendParam ("userId", jobsUserInfoData.UserId);
				GameAuxiliary.sendDataHttp (com);

				JsonCommand com1 = new JsonCommand ("jobs.jobsApplyList");
				com1.appendParam ("userId", jobsUserInfoData.UserId);
				GameAuxiliary.sendDataHttp (com1);

				JsonCommand com2 = new JsonCommand ("jobs.jobsFavoriteList");
				com2.appendParam ("userId", jobsUserInfoData.UserId);
				GameAuxiliary.sendDataHttp (com2);
			}
		}
		public static void jobsUserExplainBySingle(JsonData data)
		{
			if (data != null) {
				jobsUserInfoData.JobsUserInfoExpain (data);
			}
		}


		public static JobsCustomerInfo JobsCustomerInfo ; 
		public static void JobsCustomerInfoBySingle(JsonData data){
			if (data != null) {
				JobsCustomerInfo = new JobsCustomerInfo (data);
			} 
		}
		/// <summary>
		/// viewJobs, copyJobs, applyJobs and favoJobs build the same command shape. userId is 0
		/// when no user object exists, and openJobsInfo passes its posId as sortId.
		/// </summary>
		public static void viewJobs(long jobsId,string fromId,string sortId)
		{
			JsonCommand com = new JsonCommand ("jobs.viewJobs");
			com.appendParam ("jobsId",jobsId);
			com.appendParam ("userId",getUserId ());
			com.appendParam ("fromId",fromId);
			com.appendParam ("sortId",sortId);
			GameAuxiliary.sendDataHttp (com);
		}
		public static void copyJobs(long jobsId,string fromId,string sortId)
		{
			JsonCommand com = new JsonCommand ("jobs.copyJobs");
			com.appendParam ("jobsId",jobsId);
			com.appendParam ("userId",getUserId ());
			com.appendParam ("fromId",fromId);
			com.appendParam ("sortId",sortId);
			GameAuxiliary.sendDataHttp (com);
		}
		public static void applyJobs(long jobsId,string fromId,string sortId)
		{
			JsonCommand com = new JsonCommand ("jobs.applyJobs");
			com.appendParam ("jobsId",jobsId);
			com.appendParam ("userId",getUserId ());
			com.appendParam ("fromId",fromId);
			com.appendParam ("sortId",sortId);
			GameAuxiliary.sendDataHttp (com);
		}

		public static void favoJobs(long jobsId,string fromId,string sortId)
		{
			JsonCommand com = new JsonCommand ("jobs.favoJobs");
			com.appendParam ("jobsId",jobsId);
			com.appendParam ("userId",getUserId ());
			com.appendParam ("fromId",fromId);
			com.appendParam ("sortId",sortId);
			GameAuxiliary.sendDataHttp (com);
		}

		/// <summary>
		/// Zero means no SMS code has been requested yet; both timer checks treat it that way.
		/// </summary>
		public static float getSMSTime = 0.0f;
		/// <summary>
		/// Returns true only when a send time is set and more than 59 seconds have passed. Example:
		/// with getSMSTime 100, Time.time 159 gives false and 159.5 gives true.
		/// </summary>
		public static bool checkSMSTime()
		{
			Log.error ("getSMSTime + 59 "+ (getSMSTime + 59.0f));
			Log.error ("Time.time "+Time.time);
			if(getSMSTime>0.0f&&getSMSTime+59.0f<Time.time )
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Seconds left in the window. Example: with getSMSTime 100 at Time.time 130 it returns 29,
		/// and it turns negative once the window has passed. Returns 0 when nothing has been sent.
		/// </summary>
		public static float getSMSLostTime()
		{
			Log.error ("getSMSTime + 59 "+ (getSMSTime + 59.0f));
			Log.error ("Time.time "+Time.time);
			if(getSMSTime>0.0f )
			{
				return getSMSTime + 59.0f-Time.time;
			}
			return 0.0f;
		}
	}
