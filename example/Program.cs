// The host's part, as Unity plays it.
using DG.Tweening;
using UnityEngine;

var thinker = new GameObject();
var thinking = thinker.AddComponent<ThinkingController>();
// Each new object is both stored in the controller's field and kept here for printing, and the
// loop below starts every sprite fully transparent.
GameObject[] sprites = { thinking.bubble1 = new(), thinking.bubble2 = new(), thinking.bubble3 = new(), thinking.food = new() };
foreach (var sprite in sprites) sprite.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
thinker.SendMessage("Start");
foreach (Action call in new Action[] { thinking.Show, thinking.Hide })
{
    call();
    for (int frame = 1; frame <= 4; frame++)
    {
        // Tweens move only on this call, so each pass is one 0.125 s frame and four passes cover
        // 0.5 s.
        DOTween.Update(.125f);
        foreach (var sprite in sprites)
            Console.WriteLine($"{call.Method.Name} {frame}: {sprite.transform.localPosition} {sprite.transform.localScale} {sprite.GetComponent<SpriteRenderer>().color}");
    }
}

var adsObject = new GameObject();
var ads = adsObject.AddComponent<UnityAdsManager>();
ads.gameController = new GameObject().AddComponent<GameController>();
Console.WriteLine($"Ready: {ads.IsRewardedVideoAvailable()}, skippable: {ads.IsSkipableVideoAvailable()}");
adsObject.SendMessage("Start");
ads.ShowRewardedVideo();
// With the stub's default Finished result this prints True, as the ads test expects.
Console.WriteLine("Playing: " + ads.gameController.playing);
ads.ShowSkipabledVideo();
