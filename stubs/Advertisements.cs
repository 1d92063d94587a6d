// Plain stand-in of the Unity Ads service: plays no ad.
namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions { public Action<ShowResult> resultCallback; }

public static class Advertisement
{
    public static bool isInitialized;
    // What Show reports.
    public static ShowResult showResult = ShowResult.Finished;

    public static void Initialize(string gameId, bool testMode) => isInitialized = true;
    public static bool IsReady(string placementId) => isInitialized;

    public static void Show(string placementId, ShowOptions options)
    {
        Debug.Log("Ad shown: " + placementId);
        options.resultCallback(showResult);
    }
}
