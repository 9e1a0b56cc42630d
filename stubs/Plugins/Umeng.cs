// Stand-in for the Umeng analytics SDK (no SDK here): events are accepted and nothing is recorded or sent.
using System.Collections.Generic;

namespace Umeng
{
    public class Analytics
    {
        public static void Event(string eventId)
        {
        }

        public static void Event(string eventId, Dictionary<string, string> attributes)
        {
        }
    }

    public class GA : Analytics
    {
        public static void ProfileSignOff()
        {
        }
    }
}
