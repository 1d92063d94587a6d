/*
 * Holds a playing flag that ContinuePlay sets to true; nothing here clears it.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{

    public bool playing;

    public void ContinuePlay()
    {
        playing = true;
    }
}
