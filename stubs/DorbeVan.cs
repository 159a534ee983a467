// Stand-in for the DorbeVan ad SDK (not here, and no ad network either): each call prints which ad
// would show.
using System;

public class DorbeVan
{
    public enum TeldetixAdPostion
    {
        TOP,
        Top,
        BottomCenter
    }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Console.WriteLine("ad: banner at " + position);
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine("ad: interstitial");
    }

    public static void ShowUnityAd()
    {
        Console.WriteLine("ad: video");
    }
}
