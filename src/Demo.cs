/*
 * Manages Google Mobile Ads banner, interstitial and rewarded video ads for a Unity scene, and
 * shows dialogs when a video is not ready or the device is offline. Start requests all three ads
 * and then hides the banner. Banner and interstitial are destroyed and requested again when they
 * close, so a new ad is loading for the next show. A rewarded video that is not loaded sets
 * CheckInternet, which Update turns into an active no-video dialog until DisableNetWorkDialog or
 * the video closing clears it. Earning a reward starts the Video coroutine on Shop._instance.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class Demo : MonoBehaviour
{
    /// <summary>
    /// Set by the first Demo to wake; later instances leave it unchanged.
    /// </summary>
    public static Demo   _instance;
    private BannerView   bannerview;
    public RewardBasedVideoAd rewardBasedVideo;
    private InterstitialAd interstitial;
    public bool isloadVideo;

    public GameObject CheckNoloadVideoDialog;
    public GameObject checkNetwork;

    private bool      CheckInternet;
    private bool      showBigBanner;

    private void Awake()
    {
        if(_instance   == null)
        {
            _instance   = this;
        }
    }

    // Use this for initialization
    private void Start()
    {
        requestBanner();

        requestInterestitial();

        RequestRewardBasedVideo();

        CheckNoloadVideoDialog.SetActive(false);

        // The banner starts hidden and appears only when showBanner is called.
        if(bannerview  != null)
        {
            hideBanner();
        }

        if(interstitial != null)
        {
            hideIntertitial();
        }

 }

    private void Update()
    {
        // The dialog is reactivated every frame while the flag is set, so deactivating the object
        // alone does not keep it closed.
        if(CheckInternet)
        {
            CheckNoloadVideoDialog.SetActive(true);
        }
    }

    public void requestBanner()
    {
        string BANNER_HOME_UNIT = "YOUR_BANNER_AD_UNIT_ID";
        bannerview = new BannerView(BANNER_HOME_UNIT, AdSize.SmartBanner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();
        bannerview.LoadAd(request);

        // Subscribed on every new BannerView, because each request builds a new object.
        bannerview.OnAdClosed += Bannerview_AdClosed;
    }

    void Bannerview_AdClosed(object sender, EventArgs e)
    {
        if(bannerview != null)
        {
            bannerview.Destroy();
        }
        // Destroying and requesting again leaves a freshly loading banner after each close.
        requestBanner();
    }

    public void showBanner()
    {
        bannerview.Show();
       
    }

    public void hideBanner()
    {
        bannerview.Hide();
    }

    public void requestInterestitial()
    {
        interstitial      = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

        interstitial.OnAdClosed += HandleClosed;
    }

    public void showIntertitial()
    {
        if(interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void hideIntertitial()
    {
        
    }

    public void HandleClosed(object sender,EventArgs arg)
    {
        
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        requestInterestitial();
    }

    private void ShowBigBanner()
    {
        if(showBigBanner)
        {
            StartCoroutine(Shop._instance.Video());
            showBigBanner = false;
        }
    }

    public void ShowVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            // No loaded video yet, so the next Update shows the no-video dialog.
            CheckInternet = true;
        }
    }

    private void RequestRewardBasedVideo()
    {
        string BANNER_VIDEO_UNIT = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
        rewardBasedVideo         = RewardBasedVideoAd.Instance;
        AdRequest request        = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, BANNER_VIDEO_UNIT);

        // RewardBasedVideoAd.Instance is shared and this method runs after every close or retry,
        // so removing before adding keeps each handler subscribed once.
        rewardBasedVideo.OnAdClosed   -= RewardBasedVideo_OnAdClosed;
        rewardBasedVideo.OnAdRewarded -= RewardBasedVideo_OnAdRewarded;
        rewardBasedVideo.OnAdClosed   += RewardBasedVideo_OnAdClosed;
        rewardBasedVideo.OnAdRewarded += RewardBasedVideo_OnAdRewarded;
    }

    void RewardBasedVideo_OnAdRewarded(object sender, Reward e)
    {
        StartCoroutine(Shop._instance.Video());
    }

    void RewardBasedVideo_OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
       
    }

    public void DisableNetWorkDialog()
    {
        CheckNoloadVideoDialog.SetActive(false);
        CheckInternet = false;
    }

    /// <summary>
    /// Retrying from the offline dialog reloads only the rewarded video.
    /// </summary>
    public void DisableCheckInternetDialog()
    {
        checkNetwork.SetActive(false);
        RequestRewardBasedVideo();
    }

    public void InternetStatusRequestBannerAndBigbanner()
    {
        if(Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Replaces both ads created in Start; reachability only says a network route exists,
            // not that the loads will succeed.
            bannerview.Destroy();
            interstitial.Destroy();
            requestBanner();
            requestInterestitial();
            
        }
        else
        {
            checkNetwork.SetActive(true);
        }
    }
    /// <summary>
    /// Unlike ShowVideo, this checks reachability first: when offline it opens checkNetwork instead
    /// of setting CheckInternet.
    /// </summary>
    public void InternetStatus()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (rewardBasedVideo.IsLoaded())
            {
                rewardBasedVideo.Show();
            }
            else
            {
                CheckInternet = true;
            }
        }
        else
        {
            checkNetwork.SetActive(true);
        }
    }

    /// <summary>
    /// Clears the no-video state and loads the next video, so a later ShowVideo has one to show.
    /// </summary>
    void RewardBasedVideo_OnAdClosed(object sender, EventArgs e)
    {
        CheckNoloadVideoDialog.SetActive(false);
        CheckInternet = false;
        RequestRewardBasedVideo();
    }
}
