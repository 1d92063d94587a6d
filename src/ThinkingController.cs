/*
 * Builds one paused, reusable DOTween sequence in Start that fades in three bubble sprites and a
 * food sprite while moving and scaling the bubbles to fixed local positions. Show replays it from
 * the start and Hide reverses it, so Start must have run before either is called.
 */
using UnityEngine;
using DG.Tweening;

public class ThinkingController : MonoBehaviour
{

    public GameObject bubble1;
    public GameObject bubble2;
    public GameObject bubble3;
    public GameObject food;


    private Sequence showThought;
    private Tween a, b, c;
    private float stepDuration = .5f;

    // Start is called before the first frame update
    void Start()
    {
        float none = 0f;
        float halfDelay = 0f;
    
        // SetAutoKill(false) keeps the sequence alive after it completes, so it can be restarted
        // and reversed many times. Pause stops it from playing when it is created. Each Join
        // starts at the same moment as the first Append, so the whole sequence lasts one
        // stepDuration (0.5 s).
        showThought = DOTween.Sequence()
            .SetAutoKill(false)
            .Append(TweenColor(bubble1.GetComponent<SpriteRenderer>(),new Color(1f, 1f, 1f, 0.7f),none))
            .Join(bubble1.transform.DOLocalMove(new Vector3(-.8f, 0.89f, 0), stepDuration).SetEase(Ease.OutBack))
            .Join(bubble1.transform.DOScale(new Vector3(.124f, .124f, 1), stepDuration).SetEase(Ease.OutBack))
            .Join(TweenColor(bubble2.GetComponent<SpriteRenderer>(), new Color(1f, 1f, 1f, 0.8f), none))
            .Join(bubble2.transform.DOLocalMove(new Vector3(-.928f, 1.02f, 0), stepDuration).SetEase(Ease.OutBack).SetDelay(none))
            .Join(bubble2.transform.DOScale(new Vector3(.233f, .233f, 1), stepDuration).SetEase(Ease.OutBack).SetDelay(none))
            .Join(TweenColor(food.GetComponent<SpriteRenderer>(), new Color(1f, 1f, 1f, 1f), halfDelay))
            .Join(TweenColor(bubble3.GetComponent<SpriteRenderer>(), new Color(1f, 1f, 1f, 0.9f), halfDelay))
            .Join(bubble3.transform.DOLocalMove(new Vector3(-1.29f, 1.3f, 0), stepDuration).SetEase(Ease.OutElastic).SetDelay(halfDelay))
            .Join(bubble3.transform.DOScale(new Vector3(.614f, .614f, 1), stepDuration).SetEase(Ease.OutElastic).SetDelay(halfDelay))
            .Pause();
    }    
    public void Show(){
        // Restart(true) rewinds to the start and plays forward again, including any delays.
        showThought.Restart(true);
    }
    public void Hide(){
        // Plays backwards from the current position, so hiding in the middle of a show reverses
        // from that point.
        showThought.PlayBackwards();
    }


    private void SetTransform(GameObject source, Transform newTransform ){
        source.transform.position = newTransform.position;
        source.transform.localScale = newTransform.localScale;
    }
    private Tween TweenColor(SpriteRenderer sprite, Color color, float delay){

        // Interpolates through the getter and setter over stepDuration, starting from the sprite's
        // color at the moment the tween begins.
        return DOTween.To(()=> sprite.color, x => sprite.color = x, color, stepDuration);
    }


}
