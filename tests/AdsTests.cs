/*
 * Checks the ad manager across its ad networks: booting Splash readies every network and keeps one
 * manager across reloads, showAd takes a location's first ready network and skips used-up ones,
 * and each completed rewarded video pays 300 coins. Tests often spend a network's ad directly
 * first to steer the fallback, then read the outcome from coin totals and counted log lines.
 */
using ChartboostSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : GameTest
{
    [Fact]
    public void AdsManagerStartsEveryNetworkAndStaysOneInstance()
    {
        Load("Splash");
        AdsManager ads = AdsManager.instance;
        Assert.Contains("[AdMob] banner shown", Log);
        Assert.True(GoogleMobileAdsDemoScript.instance.isInterstitialLoaded());
        Assert.True(Advertisement.IsReady(AdsManager.placementID));
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default) && Chartboost.hasRewardedVideo(CBLocation.Default));
        Assert.True(HZVideoAd.IsAvailable() && HZInterstitialAd.IsAvailable() && HZIncentivizedAd.IsAvailable());
        Assert.True(ads.startAppAdStatus);
        Load("Splash");
        Assert.Same(ads, AdsManager.instance);
        Assert.Single(Engine.Objects, o => o.name == "AdsManager");
    }

    [Fact]
    public void ShowAdShowsTheLocationsFirstReadyNetworkAndReloadsIt()
    {
        Load("Splash");
        AdsManager.instance.showAd(adLocation.LevelSelection);
        Assert.Equal(1, Count("[UnityAds] video shown"));
        Assert.True(Advertisement.IsReady());
        Assert.DoesNotContain("[Chartboost]", Log);
    }

    [Fact]
    public void ShowAdFallsBackPastANetworkWithNothingReady()
    {
        Load("Splash");
        // Spending Chartboost's interstitial first makes MainMenu fall through to Unity Ads; the
        // Chartboost count of one is this direct call alone.
        Chartboost.showInterstitial(CBLocation.Default);
        AdsManager.instance.showAd(adLocation.MainMenu);
        Assert.Equal(1, Count("[Chartboost] interstitial"));
        Assert.Equal(1, Count("[UnityAds] video shown"));

        // With AdMob's interstitial spent, WeaponSelection falls past it to a StartApp rewarded
        // video.
        GoogleMobileAdsDemoScript.instance.ShowInterstitial();
        AdsManager.instance.showAd(adLocation.WeaponSelection);
        Assert.Equal(1, Count("[AdMob] interstitial shown"));
        Assert.Contains("[StartApp] REWARDED_VIDEO ad shown", Log);
    }

    [Fact]
    public void ShowAdShowsNothingWhenTheLocationsOnlyNetworkIsNotReady()
    {
        Load("Splash");
        GoogleMobileAdsDemoScript.instance.ShowInterstitial();
        AdsManager.instance.showAd(adLocation.GameStart);
        // The one match is the direct call above, so GameStart showed nothing.
        Assert.Equal(1, Count("interstitial shown"));
    }

    [Fact]
    public void RewardedVideoFromTheMainMenuPromptsThenCreditsCoins()
    {
        Boot("MainMenu");
        AdsManager ads = AdsManager.instance;
        Object.FindObjectOfType<MainMenuController>().WatchVideo();
        Assert.True(ads.wantToSeeVideoAD.activeSelf);
        ads.Yes();
        Assert.Contains("[UnityAds] rewardedVideo shown", Log);
        // 500 is the first-boot balance and 300 the video reward.
        Assert.Equal(500 + 300, PlayerPrefs.GetInt("TotalCoins"));
        ads.No();
        Assert.False(ads.wantToSeeVideoAD.activeSelf);
    }

    [Fact]
    public void EachRewardedShowCreditsOnceAndNothingShownCreditsNothing()
    {
        // Splash is loaded twice, so a reward paid once per load would inflate the totals below.
        Load("Splash");
        Load("Splash");
        AdsManager ads = AdsManager.instance;
        ads.Yes();
        Advertisement.Show(AdsManager.placementID);
        ads.Yes();
        Advertisement.Show(AdsManager.placementID);
        HZIncentivizedAd.Show();
        ads.Yes();
        Assert.Equal(1, Count("[Chartboost] rewarded video at Default shown"));
        Assert.Equal(4 * 300, PlayerPrefs.GetInt("TotalCoins"));

        ads.showUnityRewarded();
        ads.showHeyzApRewarded();
        ads.showAdmobRewaredVideo();
        ads.showChartboostRewarded();
        ads.showStartAppRewarded();
        // Five direct show calls add only two rewards (6 × 300 − 4 × 300), so networks with
        // nothing ready pay nothing.
        Assert.Equal(6 * 300, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void NetworkCompletionsCreditAndWithNoneReadyTheNotReadyPanelOpens()
    {
        Load("Splash");
        AdsManager ads = AdsManager.instance;
        Chartboost.showRewardedVideo(CBLocation.Default);
        HZIncentivizedAd.Show();
        StartApp.StartAppWrapper.showAd();
        // Three completions at 300 each, from a zero balance since only Splash was loaded.
        Assert.Equal(900, PlayerPrefs.GetInt("TotalCoins"));

        Advertisement.Show(AdsManager.placementID);
        // With Unity's placement used and StartApp reporting failure, isVideoReady opens the
        // not-ready panel instead of the prompt.
        ads.StartAppAdListener(false);
        ads.isVideoReady();
        Assert.True(ads.videoNotReadyPanel.activeSelf);
        Assert.False(ads.wantToSeeVideoAD.activeSelf);
        ads.Ok();
        Assert.False(ads.videoNotReadyPanel.activeSelf);
    }
}
