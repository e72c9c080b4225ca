// Stand-in for the game's ad layer (ReklamScript, which wraps an ad network): no ad network here;
// each call prints which ad would show and counts it.
using System;

public static class ReklamScript
{
    public static int Interstitials, Banners;

    public static void InsterstitialGoster()
    {
        Interstitials++;
        Console.WriteLine("ad: interstitial");
    }

    public static void BannerGoster()
    {
        Banners++;
        Console.WriteLine("ad: banner");
    }
}
