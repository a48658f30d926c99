/*
 * Puts one battler's avatar on the battle stage and drives it. Load is a coroutine that takes the
 * element from NOT_LOADED through LOADING to LOADED, fetching the sprite prefab, an optional
 * shadow and a UI overlay from the asset system. Show then parents the view under the root's
 * avatar container and positions it by camp and stage position. After that, animation triggers,
 * tweens and UI calls act on the loaded objects, and most of them return early unless the state is
 * LOADED. The overlay follows the sprite by projecting its world position through the battle
 * camera onto the UI camera, and Unload hands the objects back.
 */
using UnityEngine;
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.battlestage
{

    public class Avatar : StageElement
    {
        /// <summary>
        /// Private, so instances come only from Create, which binds the battler.
        /// </summary>
        private Avatar() { }

        private static Logger log = LogContext.GetLogger("battlestage");

        /// <summary>
        /// Taken from StageElementID.NewID when each instance is built, so every avatar has its ID
        /// from construction on.
        /// </summary>
        private int id = StageElementID.NewID();
        private StageBattler battler;

        private StageElementState state;

        private GameObject view;
        private GameObject avatarUI;
        /// <summary>
        /// Mirrors the last ShowUI or HideUI call; Load ends by hiding the overlay, so it is false
        /// right after a load.
        /// </summary>
        private bool showing;
        private Animator avatarAnimator;
        private SpriteRenderer render;
        private AvatarUIController uiController;

        /// <summary>
        /// root and area are set only by Show; ResetPosition and UpdateUIPosition read them, so
        /// those calls must not run before Show.
        /// </summary>
        private BattlefieldRoot root;
        private StagePointArea area;

        public static Avatar Create(StageBattler battler)
        {
            return new Avatar()
            {
                battler = battler
            };
        }

        public GameObject AvatarView
        {
            get { return view; }
        }

        public GameObject AvatarUI
        {
            get { return avatarUI; }
        }

        public bool Showing
        {
            get { return showing; }
        }

        public string AvatarID
        {
            get { return battler.AvatarID; }
        }

        public int BattlerID
        {
            get { return battler.ID; }
        }

        /// <summary>
        /// Needs Load (for view) and Show (for area and root). It takes the x, y point for the
        /// battler's camp and stage position, faces the sprite by camp and takes z from the stage
        /// position's avatar layer.
        /// </summary>
        public void ResetPosition()
        {
            float x, y;
            area.GetAvatarPoint(battler.Camp, battler.StagePosition, out x, out y);
            float centerX, centerY;
            area.GetCenter(out centerX, out centerY);

            // ATTACK faces with a positive x scale and any other camp with a negative one: a
            // scale.x of -2 becomes 2 for ATTACK and stays -2 otherwise.
            int dir = battler.Camp == Camp.ATTACK ? 1 : -1;
            Vector3 scale = view.transform.localScale;

            // The flip sets the sign from the current magnitude, so repeated calls keep the same
            // facing.
            view.transform.localScale = new Vector3(1f * dir * Mathf.Abs(scale.x), 1f * scale.y,
                scale.z);
            view.SetPositionX(x, Space.Self);
            view.SetPositionY(y, Space.Self);
            // X and y are local to the container, but z is set in world space from the layer
            // table, so depth order between avatars follows stage position.
            view.SetPositionZ(StageLayers.GetZ(StageLayers.GetAvatarLayer(battler.StagePosition)), Space.World);
            UpdateUIPosition();
        }

        public void HideUI()
        {
            // ShowUI and HideUI do nothing before LOADED, because avatarUI is only assigned during
            // Load.
            if (state != StageElementState.LOADED) return;
            showing = false;
            avatarUI.SetActive(false);
        }

        public void ShowUI()
        {
            if (state != StageElementState.LOADED) return;
            showing = true;
            avatarUI.SetActive(true);
        }

        public void UpdateUIPosition()
        {
            // Battle camera world-to-screen, then UI camera screen-to-world; z is zeroed in
            // between so the sprite's depth does not carry into the UI position.
            Vector3 temp = root.Camera.WorldToScreenPoint(view.transform.position);
            temp.z = 0;
            avatarUI.transform.position = UICamera.mainCamera.ScreenToWorldPoint(temp);
            // After moving the overlay, the controller adjusts for the battler's avatar height.
            uiController.UpdatePositon(battler.AvatarHeight);
        }

        /// <summary>
        /// Must follow a finished Load, since view is parented here; stores root and area for later
        /// positioning.
        /// </summary>
        public void Show(BattlefieldRoot root, StagePointArea area)
        {
            this.root = root;
            this.area = area;
            root.AvatarContainer.AddChild(view);

            ResetPosition();
        }

        public void SetColor(Color color)
        {
            render.color = color;
        }

        /// <summary>
        /// Trigger names come from AvatarTriggers.GetTriggerName; a state without an entry there
        /// throws.
        /// </summary>
        public void Trigger(AvatarState trigger)
        {
            if (state != StageElementState.LOADED) return;
            avatarAnimator.SetTrigger(trigger.GetTriggerName());
        }

        public void ResetTrigger(AvatarState trigger)
        {
            if (state != StageElementState.LOADED) return;
            avatarAnimator.ResetTrigger(trigger.GetTriggerName());
        }

        /// <summary>
        /// Coroutine, one frame per step. Animators are disabled first so they cannot overwrite the
        /// sprite colours during the fade. Every renderer lerps from the first renderer's colour
        /// towards transparent light grey as t rises by 0.04 per frame, about 25 frames. With no
        /// renderers the fade is skipped and the view is hidden at once.
        /// </summary>
        public IEnumerator Vanish()
        {
            Animator[] animators = view.GetComponentsInChildren<Animator>();
            foreach (Animator animator in animators)
            {
                animator.enabled = false;
            }
            SpriteRenderer[] renderers = view.GetComponentsInChildren<SpriteRenderer>();
            if (renderers.Length > 0)
            {
                Color cfrom = renderers[0].color;
                Color cTo = new Color(0.8f, 0.8f, 0.8f, 0);

                for (float i = 0; i <= 1; i += 0.04f)
                {
                    foreach (SpriteRenderer renderer in renderers)
                    {
                        renderer.color = Color.Lerp(cfrom, cTo, i);
                    }
                    yield return null;
                }
            }

            // HideUI acts only when LOADED; the view is deactivated either way.
            HideUI();
            view.SetActive(false);
        }

        public void Bubble(BubbleType type, string content)
        {
            if (state != StageElementState.LOADED) return;
            uiController.Bubble(type, content);
        }

        public void OnHPChanged(bool show = true)
        {
            if (state != StageElementState.LOADED) return;
            uiController.OnHPChanged(show);
        }

        public void UpdateMP()
        {
            if (state != StageElementState.LOADED) return;
            uiController.OnMPChanged();
        }

        /// <summary>
        /// Zero when not loaded, so callers get a value even before Load finishes.
        /// </summary>
        public Vector3 LocalPostion
        {
            get
            {
                if (state != StageElementState.LOADED) return Vector3.zero;
                return view.transform.localPosition;
            }
        }

        /// <summary>
        /// Returns a result callers can wait on. When not loaded, or when duration is not positive,
        /// the result is succeeded before returning. Otherwise a linear HOTween tween moves
        /// localPosition to dest, keeping the current z, and OnMoveCompleted succeeds the result.
        /// </summary>
        public CResult MoveTo(Vector2 dest, float duration)
        {
            SimpleCResult result = new SimpleCResult(this);
            if (state == StageElementState.LOADED)
            {
                if (duration > 0)
                {
                    Holoville.HOTween.TweenParms tp = new Holoville.HOTween.TweenParms();
                    tp.Prop("localPosition", new Vector3(dest.x, dest.y, view.transform.localPosition.z));
                    tp.Ease(Holoville.HOTween.EaseType.Linear);
                    // The Time.timeScale at the moment of the call becomes the tween's time scale.
                    tp.TimeScale(Time.timeScale);
                    // result travels as the completion parameter and comes back in
                    // OnMoveCompleted.
                    tp.OnComplete(OnMoveCompleted, result);
                    tp.OnUpdate(() =>
                    {
                        // Keeps the overlay following the sprite on every tween step.
                        UpdateUIPosition();
                    });
                    Holoville.HOTween.HOTween.To(view.transform, duration, tp);
                }
                else
                {
                    Vector3 temp = view.transform.localPosition;
                    temp.x = dest.x;
                    temp.y = dest.y;
                    view.transform.localPosition = temp;
                    result.SetSucceed();
                }
                return result;
            }
            else
            {
                result.SetSucceed();
                return result;
            }
        }

        private void OnMoveCompleted(Holoville.HOTween.TweenEvent e)
        {
            // HOTween hands the extra OnComplete arguments back as an object array; index 0 is the
            // result given in MoveTo.
            SimpleCResult result = (SimpleCResult)((object[])e.parms)[0];
            result.SetSucceed();
        }

        /// <summary>
        /// Scales all three axes by the factor, e.g. (-2, 2, 1) times 1.5 gives (-3, 3, 1.5), so
        /// the sign of x and the facing are kept. The target is fixed from the scale at call time;
        /// a zero or negative duration applies it at once.
        /// </summary>
        public CResult MultiplyScale(float scale, float duration)
        {
            SimpleCResult result = new SimpleCResult(this);
            if (duration > 0)
            {
                Vector3 scaleTo = view.transform.localScale*scale;
                Holoville.HOTween.TweenParms tp = new Holoville.HOTween.TweenParms();
                tp.Prop("localScale", scaleTo);
                tp.Ease(Holoville.HOTween.EaseType.EaseOutQuint);
                tp.TimeScale(Time.timeScale);
                tp.OnComplete(OnMultiplyScaleComplete, result);
                Holoville.HOTween.HOTween.To(view.transform, duration, tp);
            }
            else
            {
                view.transform.localScale = view.transform.localScale*scale;
                result.SetSucceed();
            }
            return result;
        }

        /// <summary>
        /// Same unpacking as OnMoveCompleted, for the scale tween.
        /// </summary>
        private void OnMultiplyScaleComplete(Holoville.HOTween.TweenEvent e)
        {
            SimpleCResult result = (SimpleCResult)((object[])e.parms)[0];
            result.SetSucceed();
        }

        /// <summary>
        /// Sets only x and y and keeps z, so the layer depth stays; unlike MoveTo, this does not
        /// call UpdateUIPosition.
        /// </summary>
        public void Teleport(Vector3 dest)
        {
            if (state != StageElementState.LOADED) return;
            Vector3 temp = view.transform.localPosition;
            temp.x = dest.x;
            temp.y = dest.y;
            view.transform.localPosition = temp;
        }

        public int ID
        {
            get { return id; }
        }

        public StageElementState State
        {
            get { return state; }
        }

        public GameObject View
        {
            get { return view; }
        }

        /// <summary>
        /// Runs only from NOT_LOADED; a second call while LOADING or LOADED ends at once. Each
        /// asset load is yielded on, so the state stays LOADING across several frames.
        /// </summary>
        public IEnumerator Load()
        {
            if (state != StageElementState.NOT_LOADED) yield break;
            state = StageElementState.LOADING;
            string assetBundleName = "Avatar_" + battler.AvatarID;
            string assetName = battler.AvatarID;
            CResult<GameObject> avatarResult = God.AS.Load<GameObject>(assetBundleName, assetName);
            yield return avatarResult;
            GameObject tempAvatar = avatarResult.Result;

            // The Animator and SpriteRenderer come from the prefab's root object and are what
            // Trigger and SetColor use.
            avatarAnimator = tempAvatar.GetComponent<Animator>();
            render = tempAvatar.GetComponent<SpriteRenderer>();

            var container = GodUnityUtil.CreateGameObject(tempAvatar.name);
            // The prefab's local position is read before parenting and written back after, with x
            // and z zeroed, so only its y offset survives inside the container.
            Vector3 pos = tempAvatar.transform.localPosition;
            pos.x = pos.z = 0;
            container.AddChild(tempAvatar);
            tempAvatar.transform.localPosition = pos;
            // Drama battles get no shadow.
            if (God.CurrBattleStage.Battlefield.Type != BattleType.DRAMA)
            {
                CResult<GameObject> avatarShadowResult = God.AS.Load<GameObject>("AvatarShadow", "AvatarShadow");
                yield return avatarShadowResult;
                GameObject avatarShadow = avatarShadowResult.Result;
                pos = avatarShadow.transform.localPosition;
                container.AddChild(avatarShadow);
                pos.x = pos.y = 0;
                // The shadow sits at the container's x, y origin with a small z offset from the
                // sprite.
                pos.z = 0.01f;
                avatarShadow.transform.localPosition = pos;
            }
            // view is assigned only once the container is complete.
            view = container;

            CResult<GameObject> uiResult = God.AS.Load<GameObject>(BattleStageAssetBundleName.BATTLE_UI, "AvatarUI");
            yield return uiResult;
            avatarUI = uiResult.Result;
            uiController = avatarUI.GetComponent<AvatarUIController>();
            // The overlay goes under the object named BattlePanel, found by name, and its scale is
            // reset to one after parenting.
            GameObject uiContainer = GameObject.Find("BattlePanel");
            uiContainer.AddChild(avatarUI);
            avatarUI.transform.localScale = Vector3.one;
            uiController.Init(battler);

            // State becomes LOADED before HideUI because HideUI does nothing in any other state;
            // the overlay therefore starts hidden.
            state = StageElementState.LOADED;
            HideUI();
        }

        public void Unload()
        {
            // Only a LOADED avatar unloads: the sprite container and overlay go back to the asset
            // system and the references are cleared.
            if (state != StageElementState.LOADED) return;
            God.AS.Back(view);
            God.AS.Back(avatarUI);
            view = null;
            avatarUI = null;
            avatarAnimator = null;
            uiController = null;

            state = StageElementState.NOT_LOADED;
        }
    }
}
