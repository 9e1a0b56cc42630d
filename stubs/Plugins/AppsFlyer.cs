// Stand-in for the AppsFlyer attribution SDK (no SDK here): calls are accepted and nothing is recorded or sent.
using System.Collections.Generic;

public static class AppsFlyer
{
    public static void setAppID(string appId)
    {
    }

    public static void setCustomerUserID(string userId)
    {
    }

    public static void init(string devKey)
    {
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
    }
}
