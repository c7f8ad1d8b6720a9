// Stand-in for the Google Mobile Ads plug-in, which is not on this machine: only what Demo.cs calls.
// No ad server is asked: an ad loads while the device is online, a shown ad stands for a player who
// sees it to its end and closes it, and each call writes the line a player would see of it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public enum AdSize
    {
        SmartBanner
    }

    public enum AdPosition
    {
        Bottom
    }

    public class Reward : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    // What the three ads share.
    public class Ad
    {
        public event EventHandler OnAdClosed;
        private string name;
        private bool loaded;

        protected Ad(string name)
        {
            this.name = name;
        }

        protected void Load()
        {
            loaded = Application.internetReachability != NetworkReachability.NotReachable;
            Say(loaded ? "loaded" : "failed to load");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Destroy()
        {
            loaded = false;
            Say("destroyed");
        }

        protected void Say(string what)
        {
            Console.WriteLine(name + ": " + what);
        }

        // A shown interstitial or video is used up until its next load.
        protected void UseUp()
        {
            Say("shown");
            loaded = false;
        }

        protected void Close()
        {
            Say("closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) : base("Banner")
        {
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        public void Show()
        {
            Say("shown");
        }

        public void Hide()
        {
            Say("hidden");
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) : base("Interstitial")
        {
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        public void Show()
        {
            UseUp();
            Close();
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;

        private RewardBasedVideoAd() : base("Rewarded video")
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load();
        }

        public void Show()
        {
            UseUp();
            Say("rewarded");
            OnAdRewarded?.Invoke(this, new Reward());
            Close();
        }
    }
}
