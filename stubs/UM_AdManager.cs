// Stand-in for the mobile services plug-in's ad service: no ad network is reached and no ad is
// shown; it prints that an interstitial was asked for.
using System;

public static class UM_AdManager
{
    public static void StartInterstitialAd() => Console.WriteLine("[ad] interstitial asked for, none shown");
}
