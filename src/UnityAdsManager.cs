/*
 * Initializes Unity Ads with the Android game id on Start. It then offers readiness checks and
 * show calls for a rewarded placement and a skippable placement. Only a finished rewarded video
 * calls back into gameController to continue play, while the skippable video's results trigger
 * nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsManager : MonoBehaviour
{

    public GameController gameController;

    /// <summary>
    /// When false, the service serves real ads instead of test ads.
    /// </summary>
    bool testMode = false;
    string GoogleGameId = "YOUR_ANDROID_GAME_ID";
    string AppleGameId = "YOUR_IOS_GAME_ID";
    string rewardedVideoID = "rewardedVideo";
    string skipableVideoID = "video";
    // Use this for initialization
    void Start () {
        Debug.Log("Load ANDROID Ads " + GoogleGameId);
        Advertisement.Initialize(GoogleGameId, testMode);
	}

    public bool IsRewardedVideoAvailable(){
        return Advertisement.IsReady(rewardedVideoID);
    }

    public void ShowRewardedVideo()
    {
        ShowOptions so = new ShowOptions();
        so.resultCallback = RewardedVideoCallback;
        // If the placement isn't ready, nothing is shown and the callback never fires. Callers can
        // check IsRewardedVideoAvailable first.
        if(Advertisement.IsReady(rewardedVideoID)){
            Advertisement.Show(rewardedVideoID, so);
        }
    }

    /// <summary>
    /// A skipped or failed video only logs a message and doesn't grant the continue.
    /// </summary>
    void RewardedVideoCallback(ShowResult result)
    {
        switch(result){
            case ShowResult.Finished:
                gameController.ContinuePlay();
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Failed!?");
                break;
        }
    }

    public bool IsSkipableVideoAvailable(){
        return Advertisement.IsReady(skipableVideoID);
    }

    public void ShowSkipabledVideo()
    {
        ShowOptions so = new ShowOptions();
        so.resultCallback = SkipableVideoCallback;
        if (Advertisement.IsReady(skipableVideoID))
        {
            Advertisement.Show(skipableVideoID, so);
        }
    }

    /// <summary>
    /// Every result falls through to an empty case, so the player gets no reward from a skippable
    /// video.
    /// </summary>
    void SkipableVideoCallback(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

}
