/*
 * Abstract base for receiving a Unity log condition, stack trace and log type.
 */
using UnityEngine;

public abstract class BuglyCallback
{
    public abstract void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type);
}
