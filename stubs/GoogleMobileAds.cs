// Stand-in for the Google Mobile Ads plug-in: an ad is loaded as soon as it is requested and showing uses it up.
using System;

namespace GoogleMobileAds.Api;

public static class MobileAds { public static void Initialize(string appId) { } }

public class AdRequest { public class Builder { public AdRequest Build() => new AdRequest(); } }

public class Reward : EventArgs { }

public class InterstitialAd
{
    bool loaded;
    public event EventHandler OnAdClosed;
    public InterstitialAd(string adUnitId) { }
    public void LoadAd(AdRequest request) => loaded = true;
    public bool IsLoaded() => loaded;
    public void Show() { loaded = false; OnAdClosed?.Invoke(this, EventArgs.Empty); }
    public void Destroy() => loaded = false;
}

// A video pays its reward, then closes.
public class RewardBasedVideoAd
{
    public static RewardBasedVideoAd Instance { get; } = new();
    bool loaded;
    public event EventHandler<Reward> OnAdRewarded;
    public event EventHandler OnAdClosed;
    public void LoadAd(AdRequest request, string adUnitId) => loaded = true;
    public bool IsLoaded() => loaded;
    public void Show() { loaded = false; OnAdRewarded?.Invoke(this, new Reward()); OnAdClosed?.Invoke(this, EventArgs.Empty); }
}
