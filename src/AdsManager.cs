/*
 * Shows ads from Google Mobile Ads (through GoogleMobileAdsDemoScript), Unity Ads, Chartboost,
 * Heyzap and StartApp behind one persistent singleton. Start initializes all five networks and
 * requests a banner. Callers then pass an adLocation to showAd, which walks a fixed, per-location
 * order of networks and shows the first whose readiness check passes, with StartApp as an
 * unchecked last step for most locations. After a show, the chosen network is asked for its next
 * ad. Rewarded shows add coins through adReward, called from each SDK's completion callback or
 * directly, and the StartApp listener classes at the end report load results back through the
 * static instance into startAppAdStatus.
 */
using UnityEngine;
using UnityEngine.UI;
using StartApp;

/// <summary>
/// Unity adds and keeps a GoogleMobileAdsDemoScript on the same GameObject, but this class reaches
/// it only through GoogleMobileAdsDemoScript.instance, never through GetComponent.
/// </summary>
[RequireComponent (typeof(GoogleMobileAdsDemoScript))]
public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Unity Ads placement used by every rewarded check and show (showAd's RewardedVideo case,
    /// RewaredVideoStatus, showUnityRewarded); the plain IsReady() and Show() calls elsewhere use
    /// the default placement instead.
    /// </summary>
    public const string placementID = "rewardedVideo";
     /// <summary>
     /// Set in Awake by the first manager. The StartApp listener classes below dereference it with
     /// no null check, so a StartApp callback that arrives before Awake has run would throw.
     /// </summary>
     public static AdsManager instance;
    [Header("HeyzAp")]
    public string HeyzApPublisherID="YOUR_HEYZAP_PUBLISHER_ID";
    [Header("Unity ID")]
    public string UnityGameID ="YOUR_UNITY_GAME_ID";

    /// <summary>
    /// Both listeners stay null until requestStartApp creates them; the AUTOMATIC and
    /// REWARDED_VIDEO loadAd calls in showAd reuse adEventListener so that their results also reach
    /// startAppAdStatus.
    /// </summary>
    StartAppWrapper.AdEventListener adEventListener;
    StartAppWrapper.VideoListener videoListener;
    /// <summary>
    /// startAppAdStatus is written only by StartAppAdListener: true after a StartApp onReceiveAd,
    /// false after onFailedToReceiveAd. It holds the result of whichever listened load reported
    /// last, AUTOMATIC or REWARDED_VIDEO. It gates the StartApp rewarded shows and counts as ready
    /// in RewaredVideoStatus.
    /// </summary>
    public bool startAppReturnAd=true,startAppAdStatus=false;


    /// <summary>
    /// isVideoReady opens one of these two panels; Ok and No close them. They must be assigned in
    /// the Inspector, because the handlers call SetActive on them directly.
    /// </summary>
    public GameObject videoNotReadyPanel, wantToSeeVideoAD;
    /// <summary>
    /// Keeps one manager across scene loads. The first instance claims the static slot, and any
    /// later copy destroys its whole GameObject, which also removes the GoogleMobileAdsDemoScript
    /// required on it.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(transform.gameObject);
        }
    }
    /// <summary>
    /// Chartboost raises these as static events. Subscribing here and unsubscribing in OnDisable
    /// keeps a disabled or destroyed manager from receiving them, and stops a re-enabled one from
    /// being subscribed twice.
    /// </summary>
    void OnEnable()
    {
        ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        ChartboostSDK.Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
    }
    void OnDisable()
    {
        ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        ChartboostSDK.Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
    }
    // Use this for initialization
    void Start()
    {
        // InitializeAds has to run before any showAd call, because it creates the StartApp
        // listeners that the show paths pass back into loadAd.
        InitializeAds();
        requestBanner();
    }

    /// <summary>
    /// Starts or preloads every network in one pass. RegisterHeyzApCallbacks follows requestHeyzap,
    /// so the incentivized display listener is attached once Heyzap has been started.
    /// </summary>
    public void InitializeAds()
    {
        requestUnity();
        requestInterstitial();
        requestChartboost();
        requestHeyzap();
        // Without this registration, a Heyzap incentivized ad that plays to the end would never
        // reach adReward.
        RegisterHeyzApCallbacks();
        requestStartApp();
        
    }
    public void requestUnity()
    {

        // The second argument is Unity Ads' test-mode flag; false asks for live ads.
        UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);

    }

    public void requestBanner()
    {
        GoogleMobileAdsDemoScript.instance.RequestBanner();
    }
    public void requestInterstitial()
    {
        GoogleMobileAdsDemoScript.instance.RequestInterstitial();
    }
    /// <summary>
    /// Unlike showAd's GameStart case, this does not check isInterstitialLoaded before showing. It
    /// then requests the next interstitial straight away.
    /// </summary>
    public void showInterstitial()
    {
        GoogleMobileAdsDemoScript.instance.ShowInterstitial();
        GoogleMobileAdsDemoScript.instance.RequestInterstitial();
    }
    /// <summary>
    /// Initializes StartApp and issues a first loadAd with no listener, so that load never updates
    /// startAppAdStatus. The listeners are created next, and the AUTOMATIC and REWARDED_VIDEO loads
    /// both report to the same adEventListener. The video listener is set before the rewarded load,
    /// so a StartApp video that completes can reach adReward through VideoListenerImplementation.
    /// </summary>
    public void requestStartApp()
    {
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
        adEventListener = new AdEventListenerImplementation();
        videoListener = new VideoListenerImplementation();
        StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
        StartAppWrapper.setVideoListener(videoListener);
        StartAppWrapper.loadAd(StartAppWrapper.AdMode.REWARDED_VIDEO, adEventListener);
    }
    public void requestChartboost()
    {
        // Every Chartboost has, show and cache call in this class uses CBLocation.Default, so ads
        // cached at any other location would never count as ready.
        ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
        ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);
    }
    /// <summary>
    /// Shows only when an interstitial is already cached, then caches another to replace it. With
    /// an empty cache it neither shows nor requests anything.
    /// </summary>
    public void showChartboost()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        }
    }
    public void requestHeyzap()
    {
        // Starts Heyzap with no option flags and fetches all three ad types that the show paths
        // check later. Each show path fetches that type again after showing.
        Heyzap.HeyzapAds.Start(HeyzApPublisherID, Heyzap.HeyzapAds.FLAG_NONE);
        Heyzap.HZInterstitialAd.Fetch();
        Heyzap.HZVideoAd.Fetch();
        Heyzap.HZIncentivizedAd.Fetch();
    }
    /// <summary>
    /// Prefers a Heyzap video over a Heyzap interstitial. If neither is available, nothing is shown
    /// and nothing is fetched.
    /// </summary>
    public void showHeyzap()
    {
        if (Heyzap.HZVideoAd.IsAvailable())
        {
            Heyzap.HZVideoAd.Show();
            Heyzap.HZVideoAd.Fetch();
        }
        else
        {
            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
        }
    }
    /// <summary>
    /// Each case is a fixed fallback chain. Networks are tried in order, only the first ready one
    /// is shown, and then that network alone reloads. For example, at LevelSelection with Unity Ads
    /// not ready but a Chartboost interstitial cached, Chartboost shows and caches another, and
    /// Heyzap and StartApp are untouched. adLocation values with no case here do nothing.
    /// </summary>
    public void showAd(adLocation Location)
    {
        switch (Location)
        {
            case adLocation.Splash:
                {
                    // Shows the StartApp splash with no readiness check and no reload.
                    StartAppWrapper.showSplash ();
                    break;
                }
            // MainMenu tries Chartboost, then Unity Ads. If neither is ready, no ad is shown.
            case adLocation.MainMenu:
                {
                    if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
                    {
                        ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
                        ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
                    }
                    else
                    {
                        // IsReady() with no argument checks the default placement, not
                        // placementID.
                        if (UnityEngine.Advertisements.Advertisement.IsReady())
                        {
                            UnityEngine.Advertisements.Advertisement.Show();
                            UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                        }
                    }
                    break;
                }
            case adLocation.GameStart:
                {

                    // GameStart uses only the Google interstitial and does nothing when it has not
                    // loaded.
                    if (GoogleMobileAdsDemoScript.instance.isInterstitialLoaded())
                    {

                        GoogleMobileAdsDemoScript.instance.ShowInterstitial();
                        GoogleMobileAdsDemoScript.instance.RequestInterstitial();
                    }
                    break;
                }
            // Google interstitial first, else StartApp with no check. The AUTOMATIC reload passes
            // adEventListener, so its result updates startAppAdStatus.
            case adLocation.WeaponSelection:
                {
                    if (GoogleMobileAdsDemoScript.instance.isInterstitialLoaded())
                    {

                        GoogleMobileAdsDemoScript.instance.ShowInterstitial();
                        GoogleMobileAdsDemoScript.instance.RequestInterstitial();

                    }
                    else
                    {
                        StartAppWrapper.showAd();
                        StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
                    }
                    break;
                }
            // Order: Unity Ads, Chartboost, Heyzap video, Heyzap interstitial, then StartApp. The
            // StartApp reload at the end uses loadAd() with no listener, so it leaves
            // startAppAdStatus unchanged.
            case adLocation.LevelSelection:
                {
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                    }
                    else
                    {
                        if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
                        {
                            ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
                            ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
                        }
                        else
                        {
                            if (Heyzap.HZVideoAd.IsAvailable())
                            {
                                Heyzap.HZVideoAd.Show();
                                Heyzap.HZVideoAd.Fetch();
                            }
                            else
                            {
                                if (Heyzap.HZInterstitialAd.IsAvailable())
                                {
                                    Heyzap.HZInterstitialAd.Show();
                                    Heyzap.HZInterstitialAd.Fetch();
                                }
                                else
                                {
                                    StartAppWrapper.showAd();
                                    StartAppWrapper.loadAd();
                                }
                            }
                        }

                    }
                    break;
                }
            // Order: Chartboost, Heyzap video, Heyzap interstitial, Unity Ads, then StartApp with
            // an unlistened reload.
            case adLocation.SceneSelection:
                {
                    if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
                    {
                        ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
                        ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
                    }
                    else
                    {
                        if (Heyzap.HZVideoAd.IsAvailable())
                        {
                            Heyzap.HZVideoAd.Show();
                            Heyzap.HZVideoAd.Fetch();
                        }
                        else
                        {
                            if (Heyzap.HZInterstitialAd.IsAvailable())
                            {
                                Heyzap.HZInterstitialAd.Show();
                                Heyzap.HZInterstitialAd.Fetch();
                            }
                            else
                            {
                                if (UnityEngine.Advertisements.Advertisement.IsReady())
                                {
                                    UnityEngine.Advertisements.Advertisement.Show();
                                    UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                                }
                                else
                                {
                                    StartAppWrapper.showAd();
                                    StartAppWrapper.loadAd();
                                }
                            }
                        }
                    }
                    break;
                }
            // Order: Unity Ads, Heyzap video, Heyzap interstitial, then StartApp; Chartboost and
            // Google are not tried here.
            case adLocation.Setting:
                {
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                    }
                    else
                    {
                        if (Heyzap.HZVideoAd.IsAvailable())
                        {
                            Heyzap.HZVideoAd.Show();
                            Heyzap.HZVideoAd.Fetch();
                        }
                        else
                        {
                            if (Heyzap.HZInterstitialAd.IsAvailable())
                            {
                                Heyzap.HZInterstitialAd.Show();
                                Heyzap.HZInterstitialAd.Fetch();
                            }
                            else
                            {
                                StartAppWrapper.showAd();
                                StartAppWrapper.loadAd();
                            }
                        }
                    }
                    break;
                }
            // Order: Unity Ads, Chartboost, Heyzap video, Heyzap interstitial, Google
            // interstitial, then StartApp with an unlistened reload.
            case adLocation.Store:
                {
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                    }
                    else
                    {
                        if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
                        {
                            ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
                            ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
                        }
                        else
                        {
                            if (Heyzap.HZVideoAd.IsAvailable())
                            {
                                Heyzap.HZVideoAd.Show();
                                Heyzap.HZVideoAd.Fetch();
                            }
                            else
                            {
                                if (Heyzap.HZInterstitialAd.IsAvailable())
                                {
                                    Heyzap.HZInterstitialAd.Show();
                                    Heyzap.HZInterstitialAd.Fetch();
                                }
                                else
                                {
                                    if (Heyzap.HZVideoAd.IsAvailable())
                                    {
                                        Heyzap.HZVideoAd.Show();
                                        Heyzap.HZVideoAd.Fetch();
                                    }
                                    else
                                    {
                                        if (GoogleMobileAdsDemoScript.instance.isInterstitialLoaded())
                                        {

                                            GoogleMobileAdsDemoScript.instance.ShowInterstitial();
                                            GoogleMobileAdsDemoScript.instance.RequestInterstitial();
                                        }
                                        else
                                        {
                                            StartAppWrapper.showAd();
                                            StartAppWrapper.loadAd();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                }
			// Same chain as WeaponSelection: Google interstitial, else StartApp with a listened
			// AUTOMATIC reload.
			case adLocation.Loading:
				{
					if (GoogleMobileAdsDemoScript.instance.isInterstitialLoaded())
					{

						GoogleMobileAdsDemoScript.instance.ShowInterstitial();
						GoogleMobileAdsDemoScript.instance.RequestInterstitial();

					}
					else
					{
						StartAppWrapper.showAd();
						StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
					}
					break;
				}
            // Order: Unity Ads, Chartboost, Heyzap video, Heyzap interstitial, then StartApp with
            // a listened AUTOMATIC reload.
            case adLocation.Pause:
                {
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                    }
                    else
                    {
                        if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
                        {
                            ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
                            ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
                        }
                        else
                        {
                            if (Heyzap.HZVideoAd.IsAvailable())
                            {
                                Heyzap.HZVideoAd.Show();
                                Heyzap.HZVideoAd.Fetch();
                            }
                            else
                            {
                                if (Heyzap.HZInterstitialAd.IsAvailable())
                                {
                                    Heyzap.HZInterstitialAd.Show();
                                    Heyzap.HZInterstitialAd.Fetch();
                                }
                                else
                                {
                                    StartAppWrapper.showAd();
                                    StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
                                }
                            }
                        }
                    }
                    break;
                }

            // Order: Unity Ads, Google interstitial, Chartboost, Heyzap video, Heyzap
            // interstitial, then StartApp with a listened reload.
            case adLocation.LevelComplete:
                {
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                    }
                    else
                    {
                        if (GoogleMobileAdsDemoScript.instance.isInterstitialLoaded())
                        {

                            GoogleMobileAdsDemoScript.instance.ShowInterstitial();
                            GoogleMobileAdsDemoScript.instance.RequestInterstitial();

                        }
                        else
                        {
                            if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
                            {
                                ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
                                ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
                            }
                            else
                            {
                                if (Heyzap.HZVideoAd.IsAvailable())
                                {
                                    Heyzap.HZVideoAd.Show();
                                    Heyzap.HZVideoAd.Fetch();
                                }
                                else
                                {
                                    if (Heyzap.HZInterstitialAd.IsAvailable())
                                    {
                                        Heyzap.HZInterstitialAd.Show();
                                        Heyzap.HZInterstitialAd.Fetch();
                                    }
                                    else
                                    {
                                        StartAppWrapper.showAd();
                                        StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
                                    }
                                }
                            }
                        }
                    }

                    break;
                }
            // Order: Chartboost, Unity Ads, Heyzap video, Heyzap interstitial, then StartApp with
            // a listened reload.
            case adLocation.LevelFail:
                {
                    if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.Default))
                    {
                        ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
                        ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
                    }
                    else
                    {
                        if (UnityEngine.Advertisements.Advertisement.IsReady())
                        {
                            UnityEngine.Advertisements.Advertisement.Show();
                            UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
                        }
                        else
                        {
                            if (Heyzap.HZVideoAd.IsAvailable())
                            {
                                Heyzap.HZVideoAd.Show();
                                Heyzap.HZVideoAd.Fetch();
                            }
                            else
                            {
                                if (Heyzap.HZInterstitialAd.IsAvailable())
                                {
                                    Heyzap.HZInterstitialAd.Show();
                                    Heyzap.HZInterstitialAd.Fetch();
                                }
                                else
                                {
                                    StartAppWrapper.showAd();
                                    StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
                                }
                            }
                        }
                    }

                    break;
                }
            // NextLevel and Restart both show StartApp with no readiness check, then reload with
            // the listener.
            case adLocation.NextLevel:
                {
                    StartAppWrapper.showAd();
                    StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
                    break;
                }
            case adLocation.Restart:
                {
                    StartAppWrapper.showAd();
                    StartAppWrapper.loadAd(StartAppWrapper.AdMode.AUTOMATIC, adEventListener);
                    break;
                }
            // Rewarded chain: Google rewarded video, Unity Ads at placementID, Heyzap
            // incentivized, Chartboost rewarded, then StartApp only if startAppAdStatus is true.
            // These are the same five checks RewaredVideoStatus makes. If none passes, nothing is
            // shown and no coins are added.
            case adLocation.RewardedVideo:
                {
                    if (GoogleMobileAdsDemoScript.instance.isRewardedVideoLoaded())
                    {

                        GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo();
                        GoogleMobileAdsDemoScript.instance.RequestRewardBasedVideo();
                        adReward();

                    }
                    else
                    {
                        // Uses the rewarded placement, unlike the interstitial-style cases, which
                        // call the default Show().
                        if (UnityEngine.Advertisements.Advertisement.IsReady(placementID))
                        {
                            // HandleShowResult receives the outcome and adds coins only when the
                            // result is Finished.
                            UnityEngine.Advertisements.Advertisement.Show(placementID, new UnityEngine.Advertisements.ShowOptions() { resultCallback = HandleShowResult });
                            UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);

                        }
                        else
                        {
                            if (Heyzap.HZIncentivizedAd.IsAvailable())
                            {
                                // The coins for this path come from the listener set in
                                // RegisterHeyzApCallbacks, not from this branch.
                                Heyzap.HZIncentivizedAd.Show();
                                Heyzap.HZIncentivizedAd.Fetch();
                            }
                            else
                            {
                                if (ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.Default))
                                {
                                    // The coins for this path come from didCompleteRewardedVideo,
                                    // which OnEnable subscribed to.
                                    ChartboostSDK.Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.Default);
                                    ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.Default);
                                }
                                else
                                {
                                    // Only here is StartApp gated by the flag. The REWARDED_VIDEO
                                    // reload reports to adEventListener, so the flag is refreshed
                                    // by the next load result.
                                    if (startAppAdStatus)
                                    {
                                        StartAppWrapper.showAd();
							    StartAppWrapper.loadAd(StartAppWrapper.AdMode.REWARDED_VIDEO, adEventListener);

                                    }
                                }
                            }
                        }
                    }
                    break;
                }
        }
    }
    /// <summary>
    /// Meant for a UI button. It opens the confirmation panel when any rewarded source is ready, or
    /// the not-ready panel otherwise. Yes then runs the rewarded chain, and Ok and No close the
    /// panels.
    /// </summary>
    public void isVideoReady()
    {
        Debug.Log("Inside IsVideoReady--->>>");
        if (RewaredVideoStatus())
        {
            wantToSeeVideoAD.SetActive(true);
        }
        else
        {
            videoNotReadyPanel.SetActive(true);
        }
    }
    public void Ok()
    {
        videoNotReadyPanel.SetActive(false);
    }

    public void Yes()
    {
        showAd (adLocation.RewardedVideo);
    }
    public void No()
    {
        wantToSeeVideoAD.SetActive(false);
    }
    /// <summary>
    /// Returns true as soon as any of the five rewarded sources reports ready, checking Google,
    /// Unity Ads placementID, Chartboost, the StartApp flag, then Heyzap. Because showAd's
    /// RewardedVideo case checks the same five, a true result means that chain will find something
    /// to show, as long as no ad state changes between the two calls.
    /// </summary>
    public bool RewaredVideoStatus()
    {
        if (GoogleMobileAdsDemoScript.instance.isRewardedVideoLoaded())
        {
            return true;
        }
        if (UnityEngine.Advertisements.Advertisement.IsReady(placementID))
        {
            return true;
        }
        if (ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.Default))
        {
            return true;
        }
        if (startAppAdStatus)
        {
            return true;
        }
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Adds a flat 300 to the saved "TotalCoins" value. GetInt returns 0 when the key is missing, so a
    /// first reward stores 300, and a balance of 1200 becomes 1500. PlayerPrefs writes to disk on a
    /// normal quit or on PlayerPrefs.Save.
    /// </summary>
    public void adReward()
    {
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 300);
    }
    /// <summary>
    /// Called by AdEventListenerImplementation on every listened StartApp load result. The last
    /// call wins, with no history kept.
    /// </summary>
    public void StartAppAdListener(bool adStatus)
    {
        startAppAdStatus = adStatus;
    }
    #region Network
    /// <summary>
    /// The methods in this region each drive a single network. Every one except showStartAppAd and
    /// showStartAppSplashAd does nothing when its readiness check fails.
    /// </summary>
    public void showUnity()
    {
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
            UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
        }
    }
    /// <summary>
    /// The coins come through HandleShowResult, and only when the video finishes.
    /// </summary>
    public void showUnityRewarded()
    {
        if (UnityEngine.Advertisements.Advertisement.IsReady(placementID))
        {
            UnityEngine.Advertisements.Advertisement.Show(placementID, new UnityEngine.Advertisements.ShowOptions() { resultCallback = HandleShowResult });
            UnityEngine.Advertisements.Advertisement.Initialize(UnityGameID, false);
        }
    }
    /// <summary>
    /// Same steps as the first branch of showAd's RewardedVideo case: show, request the next video,
    /// then call adReward.
    /// </summary>
    public void showAdmobRewaredVideo()
    {
        if (GoogleMobileAdsDemoScript.instance.isRewardedVideoLoaded())
        {

            GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo();
            GoogleMobileAdsDemoScript.instance.RequestRewardBasedVideo();
            adReward();
        }
    }
    /// <summary>
    /// No reward is added here; the listener from RegisterHeyzApCallbacks adds it on
    /// incentivized_result_complete.
    /// </summary>
    public void showHeyzApRewarded()
    {
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            Heyzap.HZIncentivizedAd.Show();
            Heyzap.HZIncentivizedAd.Fetch();
            
        }
    }
    /// <summary>
    /// Gated by the last listened StartApp load result. The reload reports to adEventListener, and
    /// coins come from VideoListenerImplementation.onVideoCompleted.
    /// </summary>
    public void showStartAppRewarded()
    {
        if (startAppAdStatus)
        {
            StartAppWrapper.showAd();
            StartAppWrapper.loadAd(StartAppWrapper.AdMode.REWARDED_VIDEO, adEventListener);

        }
    }

    /// <summary>
    /// Shows with no readiness check and reloads with no listener, so startAppAdStatus is not
    /// updated.
    /// </summary>
    public void showStartAppAd()
    {
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();
    }
    public void showStartAppSplashAd()
    {
        StartAppWrapper.showSplash();
    }
    public void showChartboostRewarded()
    {
        if (ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.Default))
        {
            ChartboostSDK.Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.Default);
            ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.Default);
        }
    }
    /// <summary>
    /// Ignores both the location and the reward count that Chartboost passes, and always adds the
    /// flat amount in adReward.
    /// </summary>
    void didCompleteRewardedVideo(ChartboostSDK.CBLocation location, int reward)
    {
        adReward();
    }

    /// <summary>
    /// Only logs. Closing a rewarded video adds no coins; only the completion event does.
    /// </summary>
    void didCloseRewardedVideo(ChartboostSDK.CBLocation location)
    {

        Debug.Log("didCloseRewardedVideo: " + location);

    }

	#endregion
    #region UnityAds

    /// <summary>
    /// Adds coins only for Finished. Skipped and Failed, and any other result, leave the balance
    /// unchanged.
    /// </summary>
    private void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                adReward();
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                break;
        }
    }
    #endregion
    #region HeyzApp

    /// <summary>
    /// Builds one display listener for Heyzap incentivized ads and registers it. adState is matched
    /// against exact strings, so any other state, such as show or hide events, is ignored.
    /// </summary>
    public void RegisterHeyzApCallbacks()
    {
        Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                // The user has watched the entire video and should be given a reward.
                adReward();
            }

            if (adState.Equals("incentivized_result_incomplete"))
            {
                // The user did not watch the entire video and should not be given a reward.
            }
        };
        Heyzap.HZIncentivizedAd.SetDisplayListener(listener);
    }
    #endregion
}
    /// <summary>
    /// Passes StartApp load outcomes to the manager through AdsManager.instance. It is used by
    /// every loadAd call that passes adEventListener.
    /// </summary>
    public class AdEventListenerImplementation : StartAppWrapper.AdEventListener
    {
        StartAppWrapper.AdDisplayListener adDisplayListener = new AdDisplayListenerImplementation();

        public void onReceiveAd()
        {
            AdsManager.instance.StartAppAdListener(true);
        }

        public void onFailedToReceiveAd()
        {
            AdsManager.instance.StartAppAdListener(false);
        }
    }

    /// <summary>
    /// Fills the StartApp display-listener interface with empty handlers, so when a StartApp ad is
    /// shown, hidden or clicked, nothing here changes.
    /// </summary>
    public class AdDisplayListenerImplementation : StartAppWrapper.AdDisplayListener
    {
        public void adHidden()
        {
        }

        public void adDisplayed()
        {
        }

        public void adClicked()
        {
        }
    }

    /// <summary>
    /// Registered by requestStartApp through setVideoListener. When a StartApp video completes, it
    /// adds coins through the manager's static instance.
    /// </summary>
    public class VideoListenerImplementation : StartAppWrapper.VideoListener
    {
        public void onVideoCompleted()
        {
            AdsManager.instance.adReward();
        }
    }
