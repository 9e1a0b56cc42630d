/*
 * Returns Unity's per-device unique identifier string through one static call.
 */
using UnityEngine;

public class DeviceID
{

    public static string Get()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }
}
