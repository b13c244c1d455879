// Stand-in for the AdMob plug-in's demo script that AdsManager calls (banner, interstitial and
// rewarded video), with no network: see AdSlots for the rule.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript instance;

    readonly AdSlots slots = new AdSlots("AdMob");

    void Awake()
    {
        instance = this;
    }

    public void RequestBanner()
    {
        slots.Load("banner");
        slots.Show("banner");
    }

    public void RequestInterstitial()
    {
        slots.Load("interstitial");
    }

    public bool isInterstitialLoaded()
    {
        return slots.IsReady("interstitial");
    }

    public void ShowInterstitial()
    {
        slots.Show("interstitial");
    }

    public void RequestRewardBasedVideo()
    {
        slots.Load("rewarded video");
    }

    public bool isRewardedVideoLoaded()
    {
        return slots.IsReady("rewarded video");
    }

    public void ShowRewardBasedVideo()
    {
        slots.Show("rewarded video");
    }
}
