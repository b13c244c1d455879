// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), with no network: Initialize makes
// every placement ready, a show of a ready placement logs one line, uses it up and reports Finished
// to the resultCallback.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        const string defaultPlacement = "video";
        static bool initialized;
        static readonly HashSet<string> used = new HashSet<string>();

        static Advertisement()
        {
            Engine.resetting += () => { initialized = false; used.Clear(); };
        }

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            used.Clear();
        }

        public static bool IsReady(string placementId = null)
        {
            return initialized && !used.Contains(placementId ?? defaultPlacement);
        }

        public static void Show(string placementId = null, ShowOptions showOptions = null)
        {
            if (!IsReady(placementId))
            {
                return;
            }
            used.Add(placementId ?? defaultPlacement);
            Debug.Log("[UnityAds] " + (placementId ?? defaultPlacement) + " shown");
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
