/*
 * Plays a drop-award box. Start attaches the award's icon under the box, runs its animator for 1.5
 * s, waits a random 0.5–0.7 s, then has HOTween drive MoveValue from 0 to 1 over 1 s. Each
 * MoveValue write moves and shrinks the box toward moveDest and, late in the tween, fades the
 * icon. OnMoveComplete hands the award to the battlefield and destroys the box.
 */
using bralania.god.basal;
using System.Collections;
using UnityEngine;

public class DropAwardBoxController : MonoBehaviour {

    public Award award;
    public Animator animator;
    public GameObject moveDest;

    private float v;
    private Vector3 currBoxPos = Vector3.zero;
    private Vector3 currBoxScale = Vector3.one;
    private Transform boxTransform;
    private Transform iconTransform;
    private Transform moveDestTransform;
    private Vector3 moveFrom;
    private Vector3 scaleFrom;
    private Vector3 scaleTo = new Vector3(0.3f, 0.3f, 1f);
    private Color colorTo = new Color(0.5f, 0.5f, 0.5f, 0.1f);
    private Holoville.HOTween.Tweener tweener;

    private IEnumerator Start() {
        boxTransform = animator.gameObject.transform;
        moveDestTransform = moveDest.transform;

        GameObject icon = God.IconManager.GetIcon(award.GetModel());
        iconTransform = icon.transform;
        iconTransform.parent = boxTransform;
        iconTransform.localPosition = Vector3.zero;

        boxTransform.localScale = new Vector3(0.5f, 0.5f, 1f);
        animator.enabled = true;
        yield return new WaitForSeconds(1.5f);
        animator.enabled = false;
        yield return new WaitForSeconds(Random.Range(0.5f, 0.7f));

        // Start position and scale are captured only now, after the animator is disabled, so the
        // tween begins wherever the animation left the box.
        moveFrom = boxTransform.position;
        scaleFrom = boxTransform.localScale;

        Holoville.HOTween.TweenParms param = new Holoville.HOTween.TweenParms();
        param.Prop("MoveValue", 1f);
        param.AutoKill(true);
        param.Ease(Holoville.HOTween.EaseType.EaseInOutQuint);
        param.OnComplete(OnMoveComplete);
        tweener = Holoville.HOTween.HOTween.To(this, 1f, param);
    }

    private void OnDisable() {
        if (tweener != null) {
            // Stops the tween so it no longer writes MoveValue or calls OnMoveComplete once this
            // object is disabled.
            tweener.Kill();
            tweener = null;
        }
    }

    public float MoveValue {
        get { return v; }
        set {
            v = value;
            // The destination is read on every write, so the box follows moveDest if it moves
            // during the tween.
            boxTransform.position = Vector3.Lerp(moveFrom, moveDestTransform.position, v);
            boxTransform.localScale = Vector3.Lerp(scaleFrom, scaleTo, v);
            if (v > 0.7f) {
                SpriteRenderer[] list = iconTransform.GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer sr in list) {
                    // Each call lerps from the already faded color, so fading compounds: at v =
                    // 0.8 each update closes 80% of the remaining gap to colorTo.
                    sr.color = Color.Lerp(sr.color, colorTo, v);
                }
            }
        }
    }

    private void OnMoveComplete() {
        if (God.CurrBattleStage != null && God.CurrBattleStage.Battlefield != null) {
            God.CurrBattleStage.Battlefield.AddDropAward(award);
        }
        Destroy(gameObject);
    }

}
