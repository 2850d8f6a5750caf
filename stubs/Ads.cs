// Stand-in for the Heyzap and Chartboost ad services: an ad is available once fetched, and showing it
// writes one line and uses it up.
using UnityEngine;

namespace Heyzap
{
    public class HZAd<T>
    {
        static bool fetched;

        public static void Fetch() => fetched = true;
        public static bool IsAvailable() => fetched;
        public static void Show()
        {
            fetched = false;
            Debug.Log($"Heyzap {typeof(T).Name} shown");
        }
    }

    public class HZIncentivizedAd : HZAd<HZIncentivizedAd> { }

    public class HZInterstitialAd : HZAd<HZInterstitialAd> { }
}

namespace ChartboostSDK
{
    public record CBLocation(string name)
    {
        public static readonly CBLocation Default = new CBLocation("Default");
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) => Debug.Log($"Chartboost interstitial shown at {location.name}");
    }
}
