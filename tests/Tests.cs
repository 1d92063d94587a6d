/*
 * Drives ThinkingController's Show and Hide by stepping the tweens by hand, then reads one
 * sprite's position and scale and another's alpha. It also runs UnityAdsManager against the stub
 * ad service for finished and skipped results, calling it once before Start is sent and again
 * after. DOTween's sequence list and Advertisement's fields are static, so they persist from one
 * test case to the next.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class Tests
{
    [Fact]
    public void ShowGrowsTheBubblesAndHideTakesBackWhatHadPlayed()
    {
        var thinker = new GameObject();
        var thinking = thinker.AddComponent<ThinkingController>();
        foreach (var sprite in new[] { thinking.bubble1 = new(), thinking.bubble2 = new(), thinking.bubble3 = new(), thinking.food = new() })
            sprite.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        thinker.SendMessage("Start");
        (Vector3, Vector3, float) After(int frames)
        {
            // A step of 1/32 s is exact in binary, so four steps forward and four back land on
            // exactly the same position, and the float tuples can be compared for equality.
            for (int i = 0; i < frames; i++) DOTween.Update(1 / 32f);
            return (thinking.bubble3.transform.localPosition, thinking.bubble3.transform.localScale, thinking.food.GetComponent<SpriteRenderer>().color.a);
        }
        thinking.Show();
        var quarter = After(4);
        // The assertions expect Hide to retrace Show: after 0.25 s of Show, 0.125 s of Hide
        // matches the first reading, and another 0.125 s brings every value back to zero.
        After(4);
        thinking.Hide();
        Assert.Equal(quarter, After(4));
        Assert.Equal(default, After(4));
        thinking.Show();
        // After 16 steps, that is 0.5 s, these are the values the test expects once Show has
        // played out.
        Assert.Equal((new Vector3(-1.29f, 1.3f, 0), new Vector3(.614f, .614f, 1), 1f), After(16));
        thinking.Hide();
        Assert.Equal(default, After(16));
    }

    [Theory]
    [InlineData(ShowResult.Finished)]
    [InlineData(ShowResult.Skipped)]
    public void VideosShowOnceStartedAndOnlyAFinishedRewardedOneContinuesPlay(ShowResult result)
    {
        var log = new StringWriter();
        Console.SetOut(log);
        // These fields are static, so both are set again for each case instead of keeping the
        // previous run's values.
        Advertisement.isInitialized = false;
        Advertisement.showResult = result;
        var adsObject = new GameObject();
        var ads = adsObject.AddComponent<UnityAdsManager>();
        ads.gameController = new GameObject().AddComponent<GameController>();
        ads.ShowRewardedVideo();
        Assert.False(ads.gameController.playing);
        adsObject.SendMessage("Start");
        ads.ShowRewardedVideo();
        Assert.Equal(result == ShowResult.Finished, ads.gameController.playing);
        ads.ShowSkipabledVideo();
        // The stub's Show logs through Debug.Log, which writes to Console, so the captured text
        // records each placement that was shown.
        Assert.Contains("Ad shown: video", log.ToString());
    }
}
