// Stands in for the Google Mobile Ads Unity plugin (namespaces GoogleMobileAds and GoogleMobileAds.Api, the
// pre-6.0 API with RewardBasedVideoAd). No network: every ad loads at once (LoadAd raises OnAdLoaded), and
// hiding and destroying are logged through UnityEngine.Debug.Log. Only the members the game calls are here.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>Where a banner sits on the screen; the plugin's values and order.</summary>
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6
    }

    /// <summary>Banner sizes.</summary>
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
        public static readonly AdSize FullBanner = new AdSize("FullBanner");
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        private readonly string name;

        private AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString() => name;
    }

    /// <summary>An ad request; built with <see cref="Builder"/>.</summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            /// <summary>
            /// The key and value are dropped here, unlike the plugin's builder, which keeps them as
            /// extras on the request it builds.
            /// </summary>
            public Builder AddExtra(string key, string value) => this;

            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
    }

    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            UnityEngine.Debug.Log("MobileAds: initialized (" + appId + ")");
        }
    }

    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdSize size;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            size = adSize;
            this.position = position;
        }

        public void Hide()
        {
            UnityEngine.Debug.Log("AdMob: banner " + size + " at " + position + " hidden (" + adUnitId + ")");
        }

        public void Destroy()
        {
            UnityEngine.Debug.Log("AdMob: banner " + size + " at " + position + " destroyed (" + adUnitId + ")");
        }
    }

#pragma warning disable CS0067 // events the stand-in never raises (nothing is ever shown)
    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>Loads at once and raises OnAdLoaded.</summary>
        public void LoadAd(AdRequest request)
        {
            // The request is ignored here; the plugin sends it with the ad unit's load.
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void Destroy()
        {
            loaded = false;
            UnityEngine.Debug.Log("AdMob: interstitial destroyed (" + adUnitId + ")");
        }
    }

    /// <summary>The plugin's single rewarded-video object.</summary>
    public class RewardBasedVideoAd
    {
        private static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

        private RewardBasedVideoAd()
        {
        }

        public static RewardBasedVideoAd Instance => instance;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>Loads at once and raises OnAdLoaded.</summary>
        public void LoadAd(AdRequest request, string adUnitId)
        {
            // The request and adUnitId are ignored here, while the plugin loads the ad of that
            // unit with that request.
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
#pragma warning restore CS0067
}
