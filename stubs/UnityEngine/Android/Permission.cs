// Stand-in for UnityEngine.Android.Permission (Unity engine): a permission asked for is granted.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public static class Permission
    {
        private static readonly HashSet<string> granted = new HashSet<string>();

        public static bool HasUserAuthorizedPermission(string permission)
        {
            return granted.Contains(permission);
        }

        public static void RequestUserPermission(string permission)
        {
            granted.Add(permission);
        }
    }
}
