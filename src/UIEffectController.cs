/*
 * Shows a UI sprite animation effect and hides its GameObject again once the animation has stopped
 * playing.
 */
using UnityEngine;

internal class UIEffectController : MonoBehaviour
{
    void Awake()
    {
        // Starts hidden, so the effect only appears after Show.
        gameObject.SetActive(false);
    }

    /// <param name="forcePlay">為false時，會判斷如果當前動效還在播放，則不重頭播放動效</param>
    public void Show(bool forcePlay = false)
    {
        // Restarts the animation when forced, when it has no frames, or when it is not playing.
        // Otherwise a running effect is left to continue.
        if (forcePlay // 强制播放
            || gameObject.GetComponent<UISpriteAnimation>().frames <= 0 // 没有帧数
            || !gameObject.GetComponent<UISpriteAnimation>().isPlaying)
        {
            Play();
        }
    }

    void Play()
    {
        gameObject.SetActive(true);
        gameObject.GetComponent<UISpriteAnimation>().ResetToBeginning();
        gameObject.GetComponent<UISpriteAnimation>().gameObject.SetActive(true);
    }

    void Update()
    {
        // Ties visibility to playback. Once the animation stops, the object deactivates, and
        // Update then no longer runs until Show activates it again.
        gameObject.SetActive(gameObject.GetComponent<UISpriteAnimation>().isPlaying);
    }

    void OnDisable()
    {
        gameObject.SetActive(false);
    }
}
