// Stand-in for the Heyzap SDK, with no network: see AdSlots for the rule. A shown incentivized ad
// tells its display listener "incentivized_result_complete".
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NONE = 0;

        /// <summary>
        /// Does nothing in this stub; the SDK's Start initializes it with the publisher id and
        /// flags.
        /// </summary>
        public static void Start(string publisherId, int flags)
        {
        }
    }

    public static class HZInterstitialAd
    {
        static readonly AdSlots slots = new AdSlots("Heyzap");

        public static void Fetch()
        {
            slots.Load("interstitial");
        }

        public static bool IsAvailable()
        {
            return slots.IsReady("interstitial");
        }

        public static void Show()
        {
            slots.Show("interstitial");
        }
    }

    public static class HZVideoAd
    {
        static readonly AdSlots slots = new AdSlots("Heyzap");

        public static void Fetch()
        {
            slots.Load("video");
        }

        public static bool IsAvailable()
        {
            return slots.IsReady("video");
        }

        public static void Show()
        {
            slots.Show("video");
        }
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        static readonly AdSlots slots = new AdSlots("Heyzap");
        static AdDisplayListener displayListener;

        static HZIncentivizedAd()
        {
            Engine.resetting += () => displayListener = null;
        }

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            displayListener = listener;
        }

        public static void Fetch()
        {
            slots.Load("incentivized");
        }

        public static bool IsAvailable()
        {
            return slots.IsReady("incentivized");
        }

        public static void Show()
        {
            if (slots.Show("incentivized"))
            {
                displayListener?.Invoke("incentivized_result_complete", "default");
            }
        }
    }
}
