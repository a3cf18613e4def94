// Stand-in for the ad services (banners, interstitials, rewarded ads): no ad network is reached.
// Each call prints which ad would be shown, and no reward is ever granted.
using System;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void showBanner()
    {
        Console.WriteLine("ad: banner");
    }

    public void FB_ShowBanner()
    {
        Console.WriteLine("ad: facebook banner");
    }

    public void ShowInterstitial()
    {
        Console.WriteLine("ad: interstitial");
    }

    public void level_load()
    {
        Console.WriteLine("ad: level load interstitial");
    }

    public void ShowUnityAd_Rewarded()
    {
        Console.WriteLine("ad: unity rewarded video, no reward");
    }
}
