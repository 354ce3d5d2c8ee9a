// Stand-in for the ad services behind AdManager: it shows no ad and prints which ad the game asked for.
using System;

public class AdManager
{
    public static readonly AdManager instence = new AdManager();

    public void InitialAds() => Console.WriteLine("ad: init");
    public void ShowInterstitial() => Console.WriteLine("ad: interstitial");
    public void ShowUnityAd() => Console.WriteLine("ad: unity");
    public void ShowChartBoost() => Console.WriteLine("ad: chartboost");
}
