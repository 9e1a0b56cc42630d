/*
 * Converts between epoch-based numbers and DateTime, with the epoch taken on the local clock, and
 * builds time spans and display strings. The ConvertIntDatetime family adds eight hours and the
 * second2Datetime pair adds none, so values from one family should not be mixed with the other.
 * The window checks compare server time against time-of-day or full date strings.
 */
using System;
using System.Globalization;

namespace WW
{
	public class UtilTime
	{
		/// <summary>             
		/// 将c# DateTime时间格式转换为Unix时间戳格式             
		/// </summary>             
		/// <param name="time"> DateTime时间格式</param>            
		/// <returns>Unix时间戳格式</returns> 
		public static long ConvertDateTimeInt (System.DateTime time)
		{
			System.DateTime startTime = TimeZoneInfo.ConvertTime (new System.DateTime(1970, 1, 1), TimeZoneInfo.Local);
            
			// The cast binds before the multiplication, so the result is milliseconds rounded down
			// to whole seconds; a difference of 1.7 s gives 1000.
			return (long)(time - startTime).TotalSeconds * 1000;
		}

		/// <summary>             
		/// 将Unix时间戳格式转换为C# DateTime时间格式             
		/// </summary>             
		/// <param name="unixTime"> Unix时间戳格式</param>            
		/// <returns>C# DateTime时间格式</returns>
		public static DateTime ConvertIntDatetime (long unixTime)
		{
			return ConvertIntDatetimeBySec (unixTime);
		}

		/// <summary>             
		/// 将Unix时间戳格式转换为C# DateTime时间格式             
		/// </summary>             
		/// <param name="unixTime"> Unix时间戳格式</param>            
		/// <returns>C# DateTime时间格式</returns>
		public static DateTime ConvertIntDatetimeBySec (long unixTime)
		{
			double intResult = unixTime;
			System.DateTime startTime = TimeZoneInfo.ConvertTime (new System.DateTime(1970, 1, 1), TimeZoneInfo.Local);
			startTime = startTime.AddSeconds (intResult);
			// Shifts the result eight hours forward, so an input of 0 gives the epoch plus eight
			// hours.
			startTime = startTime.AddHours (8);
			return startTime;
		}
		/// <summary>             
		/// 将Unix时间戳格式转换为C# DateTime时间格式             
		/// </summary>             
		/// <param name="unixTime"> Unix时间戳格式</param>            
		/// <returns>C# DateTime时间格式</returns>
		public static DateTime ConvertIntDatetimeBySec_2 (long unixTime)
		{
			double intResult = unixTime;
			System.DateTime startTime = TimeZoneInfo.ConvertTime (new System.DateTime(1970, 1, 1), TimeZoneInfo.Local);
			startTime = startTime.AddSeconds (intResult);
			// Same as ConvertIntDatetimeBySec but shifts eight hours back instead.
			startTime = startTime.AddHours (-8);
			return startTime;
		}

		/// <summary>             
		/// 将时间字符串转换为Unix时间戳格式             
		/// </summary>             
		/// <param name="timeStr"> 时间字符串</param>            
		/// <returns>Unix时间戳格式</returns> 
		public static long ConvertStringToLong (string timeStr)
		{
			return ConvertDateTimeInt (DateTime.Parse (timeStr));
		}

		public static DateTime ConvertStringToDateTime (string timeStr)
		{
			return DateTime.Parse (timeStr);
		}

		/**
	 * 距离现在过去了多久
	 * */
		public static System.TimeSpan getTimeSpanBySystem (long showTime)
		{
			DateTime showTimeDate = UtilTime.ConvertIntDatetime (showTime);
			return System.DateTime.Now - showTimeDate;          
		}

		/// <summary>
		/// Computes the difference of the two times.
		/// </summary>
		public static TimeSpan getTimeSpanByTwoTime (long showTime1, long showTime2)
		{
			DateTime showTimeDate1 = UtilTime.ConvertIntDatetime (showTime1);
			DateTime showTimeDate2 = UtilTime.ConvertIntDatetime (showTime2);
			TimeSpan s = showTimeDate1 - showTimeDate2;
			return s;
		}

		public static TimeSpan getTimeSpanByTwoTime_2 (long showTime1, long showTime2)
		{
			DateTime showTimeDate1 = UtilTime.ConvertIntDatetime (showTime1);
			DateTime showTimeDate2 = UtilTime.ConvertIntDatetime (showTime2);
			return showTimeDate1 - showTimeDate2;          
		}

		/**
	 * 距离现在过去了多久之后，将之转为秒长度
	 * */
		public static long getTimeDisSecondsBySystem (long showTime)
		{
			return int.Parse (getTimeSpanBySystem (showTime).TotalSeconds.ToString (CultureInfo.InvariantCulture).Split (new char[]{ '.' }) [0]);
		}

		public static long getTimeDisSecondsByTwoTime (long showTime1, long showTime2)
		{
			return int.Parse (getTimeSpanByTwoTime (showTime1, showTime2).TotalSeconds.ToString (CultureInfo.InvariantCulture).Split (new char[]{ '.' }) [0]);
		}

		/// <summary>
		/// Takes seconds. When no days or hours were built and at most one minute remains, the
		/// result is a single translated string. Example: 90061 gives 1 day,
		/// 1 hour, 1 minute.
		/// </summary>
		public static string How_Long_After (long Time)
		{
			string str = "";
			long num = Time;
			// The thresholds are strict, so exactly 3600 is not an hour and becomes 60 minutes.
			// Whatever is left after the last unit is dropped: 86430 gives one day and nothing
			// more.
			if (num > 86400L) {
				long num2 = num / 86400L;
				str = Convert.ToString (num2) + GameTranslation.getTranslationStr (900108);
				num -= 86400L * num2;
			}
			if (num > 3600L) {
				long num3 = num / 3600L;
				str = str + Convert.ToString (num3) + GameTranslation.getTranslationStr (900109);
				num -= 3600L * num3;
			}
			if (num > 60L) {
				long num4 = num / 60L;
				str = str + Convert.ToString (num4) + GameTranslation.getTranslationStr (900110);
				num -= 60L * num4;
			} else if (str == "") {
				str = GameTranslation.getTranslationStr (900106);
			} 
			return str;
		}

		/// <summary>
		/// Values strictly above a day show whole days, so exactly 86400 falls through and shows 24
		/// hours. From 3600 up, whole hours are shown; below that, a fixed red text.
		/// </summary>
		public static string convertTimeShow(int secondTime){
			if (secondTime > 24 * 60 * 60) {
				return GameColor.getQualityColorsStringLable(colorType.Green)+(secondTime/(24 * 60 * 60))+"[-]天";
			}
			if (secondTime / (60*60) >= 1) {
				return GameColor.getQualityColorsStringLable(colorType.Green)+(secondTime/(60*60))+"[-]小时";
			}
			return GameColor.getQualityColorsStringLable(colorType.Red)+"小于1小时"+"[-]";
		}

		public static string convertTimeShow2(int secondTime){
			if (secondTime > 24 * 60 * 60) {
				return (secondTime/(24 * 60 * 60))+"天";
			}
			if (secondTime / (60*60) >= 1) {
				return (secondTime/(60*60))+"小时";
			}
			return "小于1小时";
		}

		/**
		 * 日期转时间戳
		*/
		public static long dateTime2Second(DateTime time){
			DateTime startTime = TimeZoneInfo.ConvertTime (new System.DateTime(1970, 1, 1), TimeZoneInfo.Local);
			return (long)(time - startTime).TotalSeconds;
		}
		/**
		 * 时间戳转日期
		 */
		public static DateTime second2Datetime(long seconds){
			DateTime startTime = TimeZoneInfo.ConvertTime (new System.DateTime(1970, 1, 1), TimeZoneInfo.Local);
			startTime = startTime.AddSeconds (seconds);
			return startTime;
		}
		/**
		 * 时间字符串转日期
		 */
		public static DateTime format2DateTime(String timeStr){
			return DateTime.Parse (timeStr);
		}


		/// <summary>
		/// Uses second2Datetime, so unlike getTimeSpanBySystem there is no eight-hour shift.
		/// </summary>
		public static TimeSpan getTimeSpan2Current (long showTime)
		{
			DateTime showTimeDate = second2Datetime (showTime);     
			return DateTime.Now - showTimeDate;          
		}

		public static bool getBoolActi (String startTime, String endTime)
		{
			// Today's date comes from the server time, and startTime and endTime are appended as
			// time-of-day text parsed by DateTime.Parse in the current culture. Both bounds are
			// inclusive, and an end earlier than the start never matches.
			DateTime currentTime = UtilTime.ConvertIntDatetime (GameVariable.getServerCurrentDate ());
			long currentTimeLong = ConvertDateTimeInt (currentTime) / 1000;
			String start = currentTime.ToString ("yyyy-MM-dd") + " " + startTime;
			String end = currentTime.ToString ("yyyy-MM-dd") + " " + endTime;

			// Dividing by 1000 brings the millisecond value back to seconds to compare with the
			// current time on the same clock.
			long startTimeLong = ConvertStringToLong (start) / 1000;
			long endTimeLong = ConvertStringToLong (end) / 1000;
			if (currentTimeLong >= startTimeLong && currentTimeLong <= endTimeLong) {
				return true;
			}
			return false;
		}

		public static bool getBoolActi2 (String startTime, String endTime)
		{
			// The raw server value is compared directly with the parsed bounds, so startTime and
			// endTime must be full date-time strings.
			long currentTimeLong = GameVariable.getServerCurrentDate ();
			DateTime currentTime = UtilTime.ConvertIntDatetime (GameVariable.getServerCurrentDate ());

			long startTimeLong = ConvertStringToLong (startTime) / 1000;
			long endTimeLong = ConvertStringToLong (endTime) / 1000;
			if (currentTimeLong >= startTimeLong && currentTimeLong <= endTimeLong) {
				return true;
			}
			return false;
		}
	}  
}
