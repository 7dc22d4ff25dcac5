/*
 * Runs Google Mobile Ads for the game by loading an interstitial and a reward-based video at start
 * and hooking their events. Update polls the static uiScript.tAdShow flag to show the interstitial
 * once per component lifetime. It also polls isRewarded, which the reward callback sets, to resume
 * play through buttonsScript on the same GameObject. Closing the interstitial clears
 * uiScript.tAdShow, and OnDestroy unhooks the handlers and destroys the interstitial.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class AdScript : MonoBehaviour
{
    /// <summary>
    /// Set once in Update and never cleared here, so the interstitial is attempted at most once per
    /// instance.
    /// </summary>
    bool hasShownAdOneTime;
    RewardBasedVideoAd MyRewardVideoAd;
    private bool isRewarded;
    /// <summary>
    /// Loading indicator, shown while a requested video is not ready yet and hidden once it plays.
    /// </summary>
    public GameObject islod;
    InterstitialAd interstitial;

    void Start()
    {
        isRewarded = false;
        islod.SetActive(false);

        // Initialization runs before either ad is requested.
        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
        RequestInterstitialAds();
        MyRewardVideoAd = RewardBasedVideoAd.Instance;
        // RewardBasedVideoAd.Instance is a shared singleton, so these handlers must be removed in
        // OnDestroy or they outlive this component.
        MyRewardVideoAd.OnAdRewarded += this.HandleOnAdRewarded;
        MyRewardVideoAd.OnAdClosed += this.HandleRewardBasedVideoClosed;
        LoadVideoAd();
    }

    void OnDestroy()
    {
        MyRewardVideoAd.OnAdRewarded -= this.HandleOnAdRewarded;
        MyRewardVideoAd.OnAdClosed -= this.HandleRewardBasedVideoClosed;
        interstitial.OnAdClosed -= Interstitial_OnAdClosed;
        interstitial.Destroy();
    }

    void Update()
    {
        if (uiScript.tAdShow && !hasShownAdOneTime)
        {
            hasShownAdOneTime = true;
            // Invoke finds the method by name, so the string must match showInterstitialAd
            // exactly.
            Invoke("showInterstitialAd",0.1f);
        }

        if (isRewarded)
        {
            // Cleared before resume so that one reward resumes play exactly once.
            isRewarded = false;

                // Requires a buttonsScript on this same GameObject.
                GetComponent<buttonsScript>().resume();
        }
    }



    public void showInterstitialAd()
    {
        // When the ad is not loaded, the call does nothing.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }



    void RequestInterstitialAds()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        interstitial = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder()
            .Build();

        // Subscribed before loading so a close is always caught.
        interstitial.OnAdClosed += Interstitial_OnAdClosed;

        interstitial.LoadAd(request);
    }


    void Interstitial_OnAdClosed(object sender, EventArgs e)
    {
        // Clears the flag Update checks.
        uiScript.tAdShow = false;
    }


    public void LoadVideoAd()
    {
        if (!MyRewardVideoAd.IsLoaded())
        {
            AdRequest request = new AdRequest.Builder().Build();
            MyRewardVideoAd.LoadAd(request, "ca-app-pub-0000000000000000/1111111111");
            Debug.Log("video ad loaded");
        }
    }

    public void showVideoAd()
    {
        if (MyRewardVideoAd.IsLoaded())
        {
            Debug.Log("show Video Ad");
            islod.SetActive(false);
            MyRewardVideoAd.Show();
        }
        else
        {
            // Only requests a load; the caller must call showVideoAd again to display it.
            islod.SetActive(true);
            LoadVideoAd();
        }
    }

    public void HandleOnAdRewarded(object sender, Reward args)
    {
        // Only sets a flag; Update does the resume on the next frame.
        isRewarded = true;
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
    }
}
