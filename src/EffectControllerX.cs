/*
 * Plays an effect as a chain of actions built from actionParamList, one at a time, on the required
 * Animator. Play sets mirroring, turns on the sprites and animator, and returns a SimpleCResult.
 * NextAction creates and starts each action with ActionCallback, which disposes the finished
 * action and starts the next one. When the list runs out, Stop hides everything and the result is
 * marked succeeded. Update forwards frames to the current action only while playing, so Pause
 * freezes both the animator and the action.
 */
using bralania.god.basal;
using bralania.god.battlestage;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class EffectControllerX : MonoBehaviour {

    private enum EffectCtrlState {
        PLAYING, PAUSE, STOP
    }

    [SerializeField]
    private bool mirror;

    [SerializeField]
    private Vector2[] posList = new Vector2[4];

    private Transform[] targetList = new Transform[4];

    [SerializeField]
    private List<EffectActionParam> actionParamList = new List<EffectActionParam>();

    [SerializeField]
    private List<string> stateNameList = new List<string>();

    /// <summary>
    /// -1 means no action has started yet; NextAction increments before reading, so the first param
    /// used is index 0.
    /// </summary>
    private int currActionIndex = -1;
    private Animator animator;
    private SpriteRenderer[] spriteRenderers;
    private EffectCtrlState state = EffectCtrlState.STOP;
    private EffectAction currAction;

    private SimpleCResult result;

    private void Awake() {
        animator = GetComponent<Animator>();
        // Sprite renderers are cached once here, so children added later are not shown or hidden
        // by Play and Stop.
        spriteRenderers = GetComponentsInChildren<SpriteRenderer>();
        animator.enabled = false;
    }

    private void Update() {
        if (state == EffectCtrlState.PLAYING) {
            if (currAction != null) {
                currAction.Update();
            }
        }
    }

    public float EffectZ { get; set; }

    public bool Mirror {
        get { return mirror; }
        set { mirror = value; }
    }

    public Animator Animator {
        get { return animator; }
    }

    public Vector2[] PosList {
        get { return posList; }
        set { posList = value; }
    }

    public Transform[] TargetList {
        get { return targetList; }
        set { targetList = value; }
    }

    public List<EffectActionParam> ActionParamList {
        get { return actionParamList; }
    }

    public List<string> StateNameList {
        get { return stateNameList; }
    }

    /// <summary>
    /// Returns null and does nothing unless the effect is stopped, so a second Play while playing
    /// or paused cannot restart it.
    /// </summary>
    public CResult Play() {

        if (state == EffectCtrlState.STOP) {
            if (spriteRenderers != null && spriteRenderers.Length > 0) {
                foreach (SpriteRenderer sr in spriteRenderers) {
                    sr.enabled = true;
                }
            }
            Vector3 localScale = transform.localScale;
            // x starts positive on each Play, and Mirror then negates it.
            localScale.x = Mathf.Abs(localScale.x);
            if (Mirror) {
                localScale.x *= -1;
            }
            transform.localScale = localScale;
            state = EffectCtrlState.PLAYING;
            animator.enabled = true;
            result = new SimpleCResult(this);
            if (!NextAction()) {
                // アクションがないので、即座に終了させる
                Stop();
                result.SetSucceed();
            }
            return result;
        }
        return null;
    }

    /// <summary>
    /// Acts as a toggle: a playing effect pauses and a paused one resumes; a stopped effect is left
    /// as is.
    /// </summary>
    public void Pause() {
        if (state == EffectCtrlState.PLAYING) {
            state = EffectCtrlState.PAUSE;
            animator.enabled = false;
            if (currAction != null) {
                currAction.Pause();
            }
        }
        else if (state == EffectCtrlState.PAUSE) {
            state = EffectCtrlState.PLAYING;
            animator.enabled = true;
            if (currAction != null) {
                currAction.Resume();
            }
        }
    }

    /// <summary>
    /// Ends the current action without disposing it. It does not touch result; only the end-of-list
    /// paths call SetSucceed.
    /// </summary>
    public void Stop() {
        if (state == EffectCtrlState.PLAYING || state == EffectCtrlState.PAUSE) {
            state = EffectCtrlState.STOP;
            animator.enabled = false;
            if (currAction != null) {
                currAction.End();
                currAction = null;
            }
            // Play restarts from the first param only if the index is -1.
            currActionIndex = -1;
            if (spriteRenderers != null && spriteRenderers.Length > 0) {
                foreach (SpriteRenderer sr in spriteRenderers) {
                    sr.enabled = false;
                }
            }
        }
    }

    public bool IsPlaying() {
        return state == EffectCtrlState.PLAYING;
    }

    public bool IsPaused() {
        return state == EffectCtrlState.PAUSE;
    }

    public bool IsStop() {
        return state == EffectCtrlState.STOP;
    }

    /// <summary>
    /// Walks forward recursively. With params A, B and C, where B's type creates no action, the
    /// callback after A moves the index to 1, gets null, recurses to 2 and starts C. Returns false
    /// once the index is at the last param.
    /// </summary>
    private bool NextAction() {
        if (currActionIndex < actionParamList.Count - 1) {
            currActionIndex++;
            EffectActionParam param = actionParamList[currActionIndex];
            currAction = param.actionType.CreateAction(this, param);
            if (currAction != null) {
                currAction.Start(ActionCallback);
                return true;
            }
            else {
                return NextAction();
            }
        }
        return false;
    }

    /// <summary>
    /// Invoked by the action itself from its Update after it has ended, so disposing it here is the
    /// last use of that action.
    /// </summary>
    private void ActionCallback(EffectAction action) {
        action.Dispose();
        if (!NextAction()) {
            Stop();
            result.SetSucceed();
        }
    }

}
