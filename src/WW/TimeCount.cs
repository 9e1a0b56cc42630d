/*
 * Tracks a countdown against Unity's scaled game clock or its real-time clock, and formats the
 * time left as text. The constructor and init record the current clock reading as startTime.
 * isComplete, leftTime and Progress measure the same clock against startTime + continueTime. Up to
 * three callbacks, plus the object, name, vector list and flag they receive, are stored here and
 * fired only when a caller invokes callBack. Every text formatter starts from the rounded time
 * left.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WW;

namespace WW
{
	public class TimeCount
	{
		/// <summary>
		/// Picks which clock CurrTime reads, so it must be set before startTime is taken.
		/// </summary>
		TIMECOUNT_TYPE timeType;
		public double startTime = 0;
		public double continueTime = 0;

		public string FunctionName { get => functionName; set => functionName = value; }
		string functionName = "";

		Action callBackAction = null;

		public Action CallBackAction {
			get { return callBackAction; }
			set { callBackAction = value; }
		}

		Action<GameObject, string> callBackAction2 = null;

		public Action<GameObject, string> CallBackAction2 {
			get { return callBackAction2; }
			set { callBackAction2 = value; }
		}

		Action<GameObject, string, List<Vector3>, bool> callBackAction3 = null;

		public Action<GameObject, string, List<Vector3>, bool> CallBackAction3 {
			get { return callBackAction3; }
			set { callBackAction3 = value; }
		}

		private GameObject obj;
		public GameObject Obj { get => obj; set => obj = value; }

		private string skillName;
		public string SkillName { get => skillName; set => skillName = value; }
		private List<Vector3> ver3;
		public List<Vector3> Ver3 { get => ver3; set => ver3 = value; }
		private bool isBool;
		public bool IsBool { get => isBool; set => isBool = value; }

		public TimeCount(double continueTime, TIMECOUNT_TYPE timeType = TIMECOUNT_TYPE.TC_T_NORMAL)
		{
			// Assigned before the next line because CurrTime reads the clock this picks.
			this.timeType = timeType;
			startTime = CurrTime;
			this.continueTime = continueTime;
		}

		public void init(double continueTime, TIMECOUNT_TYPE timeType)
		{
			// Set before delegating, since init(double) reads CurrTime to stamp the new start.
			this.timeType = timeType;
			init(continueTime);
		}

		public void init(double continueTime)
		{
			startTime = CurrTime;
			this.continueTime = continueTime;
		}

		public void init()
		{
			// Restarts the countdown from now with the duration it already has.
			init(continueTime);
		}

		/// <summary>
		/// Time.time follows Time.timeScale and stops when it is 0, while realtimeSinceStartup does
		/// not. An enum value with no case here leaves getTime at 0.
		/// </summary>
		public double CurrTime
		{
			get {
				float getTime = 0f;
				switch (timeType) {
					case TIMECOUNT_TYPE.TC_T_NORMAL:
						getTime = Time.time;
						break;
					case TIMECOUNT_TYPE.TC_T_REAL:
						getTime = Time.realtimeSinceStartup;
						break;
				}
				return getTime;
			}
		}

		public bool isComplete
		{
			get {
				// A duration of 0 or less counts as complete at once.
				return CurrTime >= startTime + continueTime;
			}
		}

		/// <summary>
		/// Each non-null callback runs in this order, so all three can fire in one call, with
		/// whatever Obj, SkillName, Ver3 and IsBool hold at that moment.
		/// </summary>
		public void callBack()
		{
			if (callBackAction != null) {
				callBackAction.Invoke();
			}
			if (CallBackAction2 != null) {
				CallBackAction2.Invoke(Obj, SkillName);
			}
			if (CallBackAction3 != null) {
				CallBackAction3.Invoke(Obj, SkillName, Ver3, IsBool);
			}
		}
		/// <summary>
		/// 获取倒计时
		/// </summary>
		/// <returns>The left time string.</returns>
		public string getLeftTimeString()
		{
			// Only the seconds field, 0 to 59, is shown, so 75 seconds left gives "15".
			int leftT = (int)getMath4to5LeftTime;
			TimeSpan sp = new TimeSpan(0, 0, leftT); //参1时 参2分 参3秒
			string secText = sp.Seconds < 10 ? 0.ToString() + sp.Seconds.ToString() : sp.Seconds.ToString();
			return secText;
		}

		public string getLeftTimeHourString()
		{
			int leftT = (int)getMath4to5LeftTime;
			TimeSpan sp = new TimeSpan(0, 0, 0, leftT);
			string secText = "";
			string minText = "";
			string hourText = "";
			string beforText = "";
			// Trace for 90061 seconds (1 day 1 h 1 min 1 s): days "01"; TotalHours 25 is not under
			// 10 but is 24 or more, so 25 % 24 gives an unpadded "1". The result is
			// "01天1小时01分01秒", with day, hour, minute and second suffixes.
			beforText = (int)sp.TotalDays < 10 ? 0.ToString() + ((int)sp.TotalDays).ToString() : ((int)sp.TotalDays).ToString();

			// Hours get a leading zero only when the total is under 10 hours, so 18000 seconds
			// gives "05".
			if ((int)sp.TotalHours < 10) {
				hourText = 0.ToString() + ((int)sp.TotalHours).ToString();
			} else {
				if (sp.TotalHours >= 24) {
					hourText = ((int)sp.TotalHours % 24).ToString();
				} else
					hourText = ((int)sp.TotalHours).ToString();
			}
			minText = sp.Minutes < 10 ? 0.ToString() + sp.Minutes.ToString() : sp.Minutes.ToString();
			secText = sp.Seconds < 10 ? 0.ToString() + sp.Seconds.ToString() : sp.Seconds.ToString();
			// Under one day the day part is dropped. Zero or less returns the fixed ended message
			// instead.
			if (leftT > 0 && (int)sp.TotalDays == 0) {
				return hourText + "小时" + minText + "分" + secText + "秒";
			} else {
				if (leftT <= 0) {
					return "活动已经结束";
				} else {
					return beforText + "天" + hourText + "小时" + minText + "分" + secText + "秒";
				}
			}
		}
		/// <summary>
		/// 获取倒计时
		/// </summary>
		/// <returns>The left time string.</returns>
		public string getLeftTimeString2()
		{
			int leftT = (int)getMath4to5LeftTime;
			System.TimeSpan sp = new System.TimeSpan(0, 0, leftT); //参1时 参2分 参3秒
			string minText = sp.Minutes < 10 ? 0.ToString() + sp.Minutes.ToString() : sp.Minutes.ToString();
			string secText = sp.Seconds < 10 ? 0.ToString() + sp.Seconds.ToString() : sp.Seconds.ToString();
			// Total hours are not wrapped, so 3725 seconds gives "1:02:05" and 90000 gives
			// "25:00:00".
			return ((int)sp.TotalHours) + ":" + minText + ":" + secText;
		}

		public string getLeftTimeString3()
		{
			int leftT = (int)getMath4to5LeftTime;
			System.TimeSpan sp = new System.TimeSpan(0, 0, leftT); //参1时 参2分 参3秒
			string secText = sp.Seconds < 10 ? 0.ToString() + sp.Seconds.ToString() : sp.Seconds.ToString();
			// Hours are dropped: 3725 seconds gives "2:05".
			return (sp.Minutes) + ":" + secText;
		}

		/// <summary>
		/// Rounds to whole seconds above 1 and to tenths otherwise. Math.Round defaults to banker's
		/// rounding, so 2.5 becomes 2. Callers cast to int, so 0.96 becomes 1.0 and then 1, but
		/// 0.94 becomes 0.9 and then 0.
		/// </summary>
		public double getMath4to5LeftTime
		{
			get
			{ 
				if(leftTime>1)
					return Math.Round(leftTime, 0);
				else
					return Math.Round(leftTime, 1);
			}
		}

		public double getGoTime
		{
			get
			{
				// Elapsed time plus the duration: start 10, duration 5, now 12 gives 7.
				return CurrTime - startTime + continueTime;
			}
		}

		public long getGoTimeLong()
		{
			// The cast truncates toward zero.
			return (long)getGoTime;
		}
		public long getGoTimeLong2()
		{
			return (long)continueTime;
		}

		public double leftTime
		{
			get {
				// Goes negative once the countdown has passed.
				return startTime + continueTime - CurrTime;
			}
		}

		public double Progress
		{
			get
			{
				// Not clamped. 3 seconds into a 6-second countdown gives 0.5, and the value grows
				// past 1 after completion.
				return (CurrTime - startTime) / continueTime;
			}
		}
	}
}
