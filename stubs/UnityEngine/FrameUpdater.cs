// Not a Unity API: runs the stand-ins' own per-frame work (tweens, loads, web requests) from the
// player loop, through a hidden MonoBehaviour on a "[Stand-ins]" GameObject, the way plug-ins such as
// DOTween keep their own updater object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal sealed class FrameUpdater : MonoBehaviour
    {
        private static FrameUpdater instance;
        private static readonly List<Func<bool>> jobs = new List<Func<bool>>();

        /// <summary>Runs job in every Update from now on, until it returns false.</summary>
        internal static void Add(Func<bool> job)
        {
            if (instance == null)
            {
                GameObject host = new GameObject("[Stand-ins]");
                DontDestroyOnLoad(host);
                instance = host.AddComponent<FrameUpdater>();
            }
            jobs.Add(job);
        }

        private void Update()
        {
            foreach (Func<bool> job in jobs.ToArray())
            {
                bool more;
                try
                {
                    more = job();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                }
                if (!more)
                {
                    jobs.Remove(job);
                }
            }
        }
    }
}
