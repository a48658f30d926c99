/*
 * Moves an effect object between two local positions with a HOTween tween, tilting it along its
 * travel direction. StartMove rotates it and tweens it toward endPosition plus endOffset.
 * OnComplete then undoes the rotation and fires the animator's "moveEnd" trigger. OnAnimeStart
 * puts the object at startPosition plus startOffset. OnAnimeEnd uses repeatCount to either destroy
 * it or flag a repeat, and it needs the animator cached in Start.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class EffectController : MonoBehaviour
{

    public float moveTime = .3f;
    public Vector2 startPosition = Vector2.zero;
    public Vector2 endPosition = Vector2.zero;
    public Vector2 startOffset = Vector2.zero;
    public Vector2 endOffset = Vector2.zero;
    public EaseType easeType = EaseType.Linear;
    /// <summary>
    /// Zero destroys the object at the next OnAnimeEnd; a negative value is never decremented, so
    /// the effect repeats without end.
    /// </summary>
    public int repeatCount = 0;

    Animator animator = null;

    bool moving = false;

    float lastRotation = 0;

    bool mirror = false;
    public bool Mirror
    {
        set
        {
            mirror = value;
        }
        get
        {
            return mirror;
        }
    }

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void StartMove()
    {
        // Ignores calls while a tween runs, so the rotation is not applied twice before
        // ResetRotation undoes it once.
        if (moving)
        {
            return;
        }

        SetRotation();

        moving = true;

        Hashtable args = new Hashtable();

        args.Add("easeType", easeType);

        Vector3 tmp = new Vector3(endPosition.x, endPosition.y, transform.localPosition.z);

        // Mirror flips only the sign of the x offset, not endPosition itself.
        if (mirror)
        {
            tmp.x -= endOffset.x;
        }
        else
        {
            tmp.x += endOffset.x;
        }
        
        tmp.y += endOffset.y;

        TweenParms parms = new TweenParms();
        parms.OnComplete(OnComplete);
        parms.Prop("localPosition", tmp);
        parms.Ease(easeType);

        // Time.timeScale is read once here, so later changes don't affect this tween.
        parms.TimeScale(Time.timeScale);

        HOTween.To(gameObject.transform, moveTime, parms);
    }

    void OnComplete()
    {
        moving = false;

        ResetRotation();

        animator.SetTrigger("moveEnd");
    }

    void OnAnimeStart()
    {
        Vector3 tmp = new Vector3(startPosition.x, startPosition.y, transform.localPosition.z);
        if (mirror)
        {
            tmp.x -= startOffset.x;
        }
        else
        {
            tmp.x += startOffset.x;
        }
        tmp.y += startOffset.y;

        transform.localPosition = tmp;
    }

    void OnAnimeEnd()
    {
        if (repeatCount == 0)
        {
            animator.SetBool("repeated", false);

            Destroy(gameObject);
        }
        else
        {
            if (repeatCount > 0)
                repeatCount -= 1;

            animator.SetBool("repeated", true);
        }
    }

    void SetRotation()
    {
        Vector2 toward = endPosition - startPosition;

        lastRotation = Mathf.Atan2(toward.y, toward.x) * Mathf.Rad2Deg;

        // Folds angles past ±90 by 180 so leftward travel tilts like rightward travel; e.g.
        // direction (-1, 1) gives 135, which becomes -45.
        if (lastRotation > 90 | lastRotation < -90)
            lastRotation -= 180;

        transform.Rotate(0, 0, lastRotation);
    }

    void ResetRotation()
    {
        // Rotating back by the stored angle restores the orientation from before StartMove.
        if (lastRotation != 0)
            transform.Rotate(0, 0, -lastRotation);
    }
}
