// Stand-in for the Bugly crash-report agent (no SDK here): reports are accepted and nothing is recorded or sent.
using System;

public static class BuglyAgent
{
    public static void ConfigDebugMode(bool enable)
    {
    }

    public static void InitWithAppId(string appId)
    {
    }

    public static void EnableExceptionHandler()
    {
    }

    public static void SetUserId(string userId)
    {
    }

    public static void ReportException(Exception e, string message)
    {
    }

    public static void ReportException(string name, string message, string stackTrace)
    {
    }
}
