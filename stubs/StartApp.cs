// Stand-in for the StartApp SDK's Unity wrapper, with no network. It holds one loaded ad: loadAd
// makes it ready (calling onReceiveAd when a listener is given), showAd logs one line and uses it
// up, telling the video listener onVideoCompleted when it was loaded as REWARDED_VIDEO.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum AdMode
        {
            AUTOMATIC,
            REWARDED_VIDEO
        }

        public interface AdEventListener
        {
            void onReceiveAd();
            void onFailedToReceiveAd();
        }

        public interface AdDisplayListener
        {
            void adHidden();
            void adDisplayed();
            void adClicked();
        }

        public interface VideoListener
        {
            void onVideoCompleted();
        }

        static AdMode? loaded;
        static VideoListener videoListener;

        static StartAppWrapper()
        {
            Engine.resetting += () => { loaded = null; videoListener = null; };
        }

        public static void init()
        {
        }

        public static void loadAd(AdMode mode = AdMode.AUTOMATIC, AdEventListener listener = null)
        {
            loaded = mode;
            listener?.onReceiveAd();
        }

        public static void setVideoListener(VideoListener listener)
        {
            videoListener = listener;
        }

        public static void showAd()
        {
            if (loaded == null)
            {
                return;
            }
            AdMode shown = loaded.Value;
            loaded = null;
            Debug.Log("[StartApp] " + shown + " ad shown");
            if (shown == AdMode.REWARDED_VIDEO)
            {
                videoListener?.onVideoCompleted();
            }
        }

        public static void showSplash()
        {
            Debug.Log("[StartApp] splash shown");
        }
    }
}
