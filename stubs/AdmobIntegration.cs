// Stand-in for the ad service, which is not rebuilt here: it prints that an interstitial was
// shown for a placement, and counts them.
using System;

public class AdmobIntegration
{
    public static AdmobIntegration SharedInstance = new AdmobIntegration();
    public int interstitialsShown;

    public void ShowInterstitial(string placement)
    {
        interstitialsShown++;
        Console.WriteLine("Ad: interstitial shown for " + placement);
    }
}
