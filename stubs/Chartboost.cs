// Stand-in for the Chartboost SDK (ChartboostSDK), with no network: see AdSlots for the rule. A shown
// rewarded video raises didCompleteRewardedVideo, then didCloseRewardedVideo.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        static readonly AdSlots slots = new AdSlots("Chartboost");

        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;

        static Chartboost()
        {
            Engine.resetting += () => { didCompleteRewardedVideo = null; didCloseRewardedVideo = null; };
        }

        /// <summary>
        /// Here the ad is ready at once, as with cacheRewardedVideo; the SDK downloads it over the
        /// network, so it becomes ready later or not at all.
        /// </summary>
        public static void cacheInterstitial(CBLocation location)
        {
            slots.Load("interstitial at " + location);
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return slots.IsReady("interstitial at " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            slots.Show("interstitial at " + location);
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            slots.Load("rewarded video at " + location);
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return slots.IsReady("rewarded video at " + location);
        }

        public static void showRewardedVideo(CBLocation location)
        {
            if (slots.Show("rewarded video at " + location))
            {
                didCompleteRewardedVideo?.Invoke(location, 0);
                didCloseRewardedVideo?.Invoke(location);
            }
        }
    }
}
