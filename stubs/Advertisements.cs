// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service here; an ad is always ready, showing it
// prints `ad shown` and reports it Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady() => true;

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad shown");
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
