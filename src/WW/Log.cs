// Stand-in for the project's missing WW.Log helper (no Unity here): static logging that forwards to UnityEngine.Debug.
using System;
using UnityEngine;

namespace WW
{
    public static class Log
    {
        // true in a deployed build: log and warn are silenced, errors and exceptions still go out.
        public static bool isDeploy = false;

        public static void log(object message, params object[] args)
        {
            if (isDeploy)
            {
                return;
            }
            string text = format(message, args);
            Debug.Log(text);
            ShowDebugInPhone.add(text);
        }

        public static void warn(object message, params object[] args)
        {
            if (isDeploy)
            {
                return;
            }
            string text = format(message, args);
            Debug.LogWarning(text);
            ShowDebugInPhone.add(text);
        }

        public static void error(object message, params object[] args)
        {
            string text = format(message, args);
            Debug.LogError(text);
            ShowDebugInPhone.add(text);
        }

        static string format(object message, object[] args)
        {
            string text = message == null ? "null" : message.ToString();
            if (args != null && args.Length > 0)
            {
                try
                {
                    text = string.Format(text, args);
                }
                catch (FormatException)
                {
                    text = text + " " + string.Join(" ", args);
                }
            }
            return text;
        }
    }
}
