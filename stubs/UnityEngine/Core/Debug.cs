// Stand-in for the Unity engine's UnityEngine.Debug and LogType (no Unity here): writes to the console and tells Application.logMessageReceived.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        static readonly object gate = new object();
        static Dictionary<string, int> repeats = new Dictionary<string, int>();

        static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }

        // Same exception text over and over (e.g. from an Update) is shown a few times, then only every 100th time.
        static bool Throttle(string text, out int count)
        {
            lock (gate)
            {
                repeats.TryGetValue(text, out count);
                count++;
                repeats[text] = count;
                if (repeats.Count > 5000) repeats.Clear();
            }
            // Repeats of one exception are dropped after the third, except every 100th: counts 4
            // to 99 are silent, 100 and 200 are shown. Clearing at 5000 distinct texts starts
            // every count over. Unity logs each exception.
            return count > 3 && count % 100 != 0;
        }

        internal static void Write(LogType type, string text, string stack)
        {
            string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "[warning] " : type == LogType.Exception ? "[exception] " : "[error] ";
            lock (gate)
            {
                Console.Out.WriteLine(prefix + text);
                Console.Out.Flush();
            }
            Application.RaiseLog(text, stack ?? "", type);
        }

        public static void Log(object message) { Write(LogType.Log, Text(message), null); }

        public static void LogWarning(object message) { Write(LogType.Warning, Text(message), null); }

        public static void LogError(object message) { Write(LogType.Error, Text(message), null); }

        public static void LogException(Exception exception)
        {
            if (exception == null) return;
            string text = exception.GetType().Name + ": " + exception.Message;
            string where = exception.StackTrace ?? "";
            int count;
            if (Throttle(text + where, out count)) return;
            string shown = count > 3 ? text + " (seen " + count + " times)" : text;
            string[] frames = where.Split('\n');
            string firstFrame = string.Join("\n    ", frames, 0, Math.Min(3, frames.Length)).Trim();
            Write(LogType.Exception, shown + (firstFrame.Length > 0 ? "\n    " + firstFrame : ""), where);
        }
    }
}
