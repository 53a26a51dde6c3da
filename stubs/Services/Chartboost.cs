/*
 * Stand-in for the Chartboost ad network SDK (not the SDK): ads are "loaded" by the cache calls
 * and "played" by the show calls. As the SDK does, it reports through its Chartboost object in the
 * scene: didInitialize(true) on its Start, and what a shown ad did on its next Update.
 */
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        private readonly string name;
        private CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public class Chartboost : MonoBehaviour
    {
        public static event System.Action<bool> didInitialize;
        public static event System.Action<CBLocation> didCloseInterstitial;
        public static event System.Action<CBLocation> didClickInterstitial;
        public static event System.Action<CBLocation, int> didCompleteRewardedVideo;
        public static event System.Action<CBLocation> didCloseRewardedVideo;

        private static readonly HashSet<(string, CBLocation)> loaded = new HashSet<(string, CBLocation)>();
        private static readonly Queue<System.Action> played = new Queue<System.Action>();

        void Start()
        {
            didInitialize?.Invoke(true);
        }

        void Update()
        {
            while (played.Count > 0) played.Dequeue()();
        }

        public static void cacheRewardedVideo(CBLocation location) => loaded.Add(("rewarded", location));
        public static void cacheInterstitial(CBLocation location) => loaded.Add(("interstitial", location));
        public static void cacheInPlay(CBLocation location) => loaded.Add(("inplay", location));
        public static bool hasRewardedVideo(CBLocation location) => loaded.Contains(("rewarded", location));
        public static bool hasInterstitial(CBLocation location) => loaded.Contains(("interstitial", location));
        public static bool hasInPlay(CBLocation location) => loaded.Contains(("inplay", location));

        /// <summary>Plays a loaded video to the end; the stand-in has no reward configured, so it reports 0.</summary>
        public static void showRewardedVideo(CBLocation location)
        {
            if (!loaded.Remove(("rewarded", location))) return;
            Debug.Log("Chartboost: rewarded video shown at " + location);
            played.Enqueue(() =>
            {
                didCompleteRewardedVideo?.Invoke(location, 0);
                didCloseRewardedVideo?.Invoke(location);
            });
        }

        public static void showInterstitial(CBLocation location)
        {
            if (!loaded.Remove(("interstitial", location))) return;
            Debug.Log("Chartboost: interstitial shown at " + location);
            played.Enqueue(() => didCloseInterstitial?.Invoke(location));
        }
    }
}
