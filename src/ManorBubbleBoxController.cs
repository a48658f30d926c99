/*
 * Animates the bubble box over a building. UpdateByData stores the bubble info and raises a flag,
 * and the next Update while the object is active moves the info node to the data's Y and rebuilds
 * three endless back-and-forth tweens: circle alpha, circle scale and finger position. Enabling
 * restarts the stored tweens and disabling pauses them.
 */
using System.Collections.Generic;
using bralania.god.manor;
using Holoville.HOTween;
using UnityEngine;

public class ManorBubbleBoxController : MonoBehaviour
{
    public SpriteRenderer circle;
    public Transform finger;
    public Transform info;

    /// <summary>
    /// Update runs only while the object is active, so the tweens are built on the first frame the
    /// box is shown, not when the data arrives.
    /// </summary>
    private bool changed;
    private BuildingBubbleInfo bubbleInfo;
    /// <summary>
    /// Holds the current tweens so they can be restarted, paused or killed together.
    /// </summary>
    private List<Tweener> tweenerList = new List<Tweener>();

    void OnEnable()
    {
        foreach (Tweener tweener in tweenerList)
        {
            if (tweener != null)
            {
                tweener.Restart();
            }
        }
    }

    void OnDisable()
    {
        foreach (Tweener tweener in tweenerList)
        {
            if (tweener != null)
            {
                tweener.Pause();
            }
        }
    }

    void Update()
    {
        if (changed)
        {
            changed = false;

            Vector3 pos = info.localPosition;
            pos.y = bubbleInfo.LocationY;
            info.localPosition = pos;

            // Old tweens are killed before new ones are made, otherwise repeated updates would
            // stack animations on the same targets.
            foreach (Tweener oldTweener in tweenerList)
            {
                if (oldTweener != null)
                {
                    oldTweener.Kill();
                }
            }
            tweenerList.Clear();

            // The circle starts fully opaque and fades to 0.1 alpha and back every 0.5 seconds; -1
            // loops means it repeats without end.
            Color color = circle.color;
            color.a = 1f;
            circle.color = color;

            color.a = 0.1f;
            TweenParms tp = new TweenParms();
            tp.Prop("color", color);
            tp.Loops(-1, LoopType.Yoyo);
            Tweener tween = HOTween.To(circle, 0.5f, tp);
            tweenerList.Add(tween);

            // Scale is reset to 1 first, so the yoyo runs between 1 and 3.
            Vector3 scale = circle.transform.localScale;
            scale.x = 1f;
            scale.y = 1f;
            scale.z = 1f;
            circle.transform.localScale = scale;

            scale.x = 3f;
            scale.y = 3f;
            scale.z = 3f;

            tp = new TweenParms();
            tp.Prop("localScale", scale);
            tp.Loops(-1, LoopType.Yoyo);
            tween = HOTween.To(circle.transform, 0.5f, tp);
            tweenerList.Add(tween);

            // The finger starts at one fixed point and swings to the second and back.
            pos = finger.localPosition;
            pos.x = 0.7f;
            pos.y = -0.4f;
            pos.z = -0.61f;
            finger.localPosition = pos;

            pos.x = 0.5f;
            pos.y = -0.1f;
            pos.z = -0.61f;
            tp = new TweenParms();
            tp.Prop("localPosition", pos);
            tp.Loops(-1, LoopType.Yoyo);
            tween = HOTween.To(finger, 0.5f, tp);
            tweenerList.Add(tween);
        }
    }

    public void UpdateByData(BuildingBubbleInfo info)
    {
        bubbleInfo = info;
        changed = true;
    }
}
