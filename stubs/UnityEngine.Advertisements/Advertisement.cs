// Stand-in for the Unity Ads service (not the service itself): no video plays, and every ad is
// reported as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId) { return true; }

        public static void Show(string placementId, ShowOptions options)
        {
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
