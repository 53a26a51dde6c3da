/*
 * Stand-in for the Unity Ads service (not the service): a video is ready once the service is
 * initialised, a flag the host sets as Unity's services do at start-up; Show reports Finished
 * when ready and Failed when not.
 */
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; set; }

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Unity Ads: " + placementId + (IsReady(placementId) ? " shown" : " not ready"));
            options.resultCallback?.Invoke(IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
