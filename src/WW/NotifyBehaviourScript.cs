/*
 * Exposes static entry points for notification messages. The hour and minute overload turns a time
 * of day into today's date at that time and forwards it, with the repeat flag, to the DateTime
 * overload. Awake calls CleanNotification every time the component wakes.
 */
using UnityEngine;

using System;
namespace WW
{
    public class NotifyBehaviourScript : MonoBehaviour
    {

        /// <summary> 
        /// 每天发送通知 
        /// </summary> 
        /// <param name="message"></param> 
        /// <param name="hour"></param> 
        /// <param name="minute"></param> 
        /// <param name="isRepeatDay"></param> 
        public static void NotificationMessage(string message, int hour, int minute, bool isRepeatDay)
        {
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;
            // The date comes from DateTime.Now and the seconds are fixed at 0. Example: hour 20
            // and minute 30 give today at 20:30:00, even if that time has passed. An hour outside
            // 0–23 or a minute outside 0–59 makes the constructor throw
            // ArgumentOutOfRangeException.
            DateTime newDate = new DateTime(year, month, day, hour, minute, 0);
            NotificationMessage(message, newDate, isRepeatDay);
        }

        /// <summary> 
        /// 通知 
        /// </summary> 
        /// <param name="message">通知的信息</param> 
        /// <param name="newDate">要通知的时间</param> 
        /// <param name="isRepeatDay">是否每天通知*</param> 
        public static void NotificationMessage(string message, DateTime newDate, bool isRepeatDay)
        {
        }
        void Awake()
        {
            //每次玩家进入游戏，都清空一下通知列表 
            CleanNotification();
        }

        void CleanNotification()
        {
        }
    }
}
