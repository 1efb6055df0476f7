/*
 * Returns Unity's per-device unique identifier from SystemInfo, unchanged.
 */
using UnityEngine;

namespace ETHotfix
{
    public static class DeviceHelper
    {
        public static string GetDeviceId()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
    }
}
