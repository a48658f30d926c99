/*
 * Shows one stage skill as a clickable icon in a horizontal row, with its cost, a state mark and a
 * stacked depth. Init places the item and sets its skill. IsSkillStateChanged then records state
 * changes, UpdateState redraws the icon and mark from the recorded state, and
 * ResetSkillStateChanged clears the change flag. Clicks and guide operations both go through
 * OnClick, which either shows a tip or asks the battler to select the skill. The MoveXTo and
 * FadeAlpha coroutines animate the item toward its slot and opacity.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.common;
using bralania.god.main;
using bralania.god.module;
using System.Collections;
using UnityEngine;

public class StageSkillItemController : MonoBehaviour
{
    /// <summary>
    /// Horizontal spacing between neighbouring items, in local units; used to derive destX in Init.
    /// </summary>
    private const float ITEM_WIDTH = 98;
    /// <summary>
    /// Depth used by ToTopDepth; items with index 9 or lower (depths up to 93) sit below it.
    /// </summary>
    private const int TOP_DEPTH = 100;

    public UISprite icon;
    public UISprite stateMark;
    public Animator stateMarkAnimator;
    public GodUISpriteAnimation stateMarkAnimation;
    public UISprite bg;
    public UILabel costLabel;

    private StageSkill skill;
    private int destDepth;
    private int index, count;
    private float destX;
    private StageSkillState? lastSkillState;
    private bool skillStateChanged;

    private BoxCollider collider;
    private UIWidget widget;

    public StageSkill Skill
    {
        get
        {
            return skill;
        }
    }
    public UIWidget Widget
    {
        get
        {
            return widget;
        }
    }
    public float DestX
    {
        get
        {
            return destX;
        }
    }
    public int Index
    {
        get
        {
            return index;
        }
    }
    /// <summary>
    /// Setting stacks the four widgets as base, base+1, base+2 and base+3, so bg, icon, mark and
    /// cost label draw in that order. Reading returns the root widget's depth, which Awake must
    /// have cached.
    /// </summary>
    public int Depth
    {
        set
        {
            widget.depth = value;
            bg.depth = value;
            icon.depth = value + 1;
            stateMark.depth = value + 2;
            costLabel.depth = value + 3;
        }
        get
        {
            return widget.depth;
        }
    }

    /// <summary>
    /// Enables or disables the collider, which decides whether OnClick can be triggered by touch.
    /// </summary>
    public void CanClick(bool value)
    {
        GetComponent<BoxCollider>().enabled = value;
    }
    /// <summary>
    /// Arena and castle war battles block manual selection outright. Otherwise each non-selectable
    /// state shows its own tip, and any other state selects the skill unless the battler has its
    /// skill locked.
    /// </summary>
    private void OnClick()
    {
        if (God.CurrBattleStage.Battlefield.Type == BattleType.COLOSSEO)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("竞技场只能自动战斗", 1.5f));
            return;
        }
        if (God.CurrBattleStage.Battlefield.Type == BattleType.UNION_WAR)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("城堡战只能自动战斗", 1.5f));
            return;
        }

        switch (skill.State)
        {
            case StageSkillState.LOCKED:
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("尚未解锁，请提升角色品质", 1.5f));
                break;
            case StageSkillState.LACK_OF_MP:
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("怒气不足", 1.5f));
                break;
            case StageSkillState.NOT_SELECTABLE:
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("已选择其他技能", 1.5f));
                break;
            case StageSkillState.SELECTED:
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("已选中该技能", 1.5f));
                break;
            default:
                if (!skill.Battler.LockedSkill)
                {
                    skill.Battler.SelectSkill(skill.ID, true);
                }
                break;
        }
    }

    /// <summary>
    /// destDepth steps by 10 per index so the four layers of neighbouring items never overlap.
    /// destX right-aligns the row: with count 3, index 0 gets -196, index 1 gets -98 and index 2
    /// gets 0. The icon is reloaded and greyed only when the item ID differs from the current
    /// skill's, and the change flag is forced on so the next poll reports a change.
    /// </summary>
    public void Init(StageSkill skill, int index, int count)
    {
        this.index = index;
        this.count = count;
        destDepth = index * 10;
        destX = ITEM_WIDTH * (count - 1) * -1 + index * ITEM_WIDTH;
        if (this.skill == null || this.skill.ItemID != skill.ItemID)
        {
            UISprite itemSprite = icon.GetComponent<UISprite>();
            itemSprite = God.IconManager.GetStageSkillIcon(itemSprite, skill.ItemID);
            itemSprite.color = new Color(0.4f, 0.4f, 0.4f);
            itemSprite.MakePixelPerfect();
        }
        this.skill = skill;
        skillStateChanged = true;
    }

    /// <summary>
    /// 获取当前技能技能
    /// </summary>
    public StageSkill GetSkill()
    {
        return skill;
    }

    /// <summary>
    /// Lets a guide step press a specific item: a USE_SKILL operation whose first parameter equals
    /// this item's index runs the same path as a real click.
    /// </summary>
    private void GuideOperateHandler(EventInfo<GuideOperateArgs, object> info)
    {
        if (info.Args.Type == GodOperationType.USE_SKILL)
        {
            int itemIndex = System.Convert.ToInt32(info.Args.Param[0]);
            if (itemIndex == index)
            {
                OnClick();
            }
        }
    }

    /// <summary>
    /// Blends over ten frames (i from 0 to 9 divided by 9), so the last frame sets exactly toColor.
    /// Returns at once if the colour already matches.
    /// </summary>
    private IEnumerator FadeColor(UISprite sprite, Color toColor)
    {
        Color fromColor = sprite.color;
        if (fromColor.Equals(toColor))
        {
            yield break;
        }

        float granularity = 9;
        int i = 0;
        while (i <= granularity)
        {
            sprite.color = Color.Lerp(fromColor, toColor, i / granularity);
            yield return null;
            i++;
        }
    }

    /// <summary>
    /// This getter has a side effect. When the flag is clear and the skill's state differs from the
    /// recorded one, or none is recorded yet, it records the new state and sets the flag. The flag
    /// then stays set until ResetSkillStateChanged. While it is set, the recorded state is not
    /// refreshed. Returns false when no skill has been set.
    /// </summary>
    public bool IsSkillStateChanged
    {
        get
        {
            if (skill == null)
            {
                return false;
            }
            if (!skillStateChanged)
            {
                if (!lastSkillState.HasValue || skill.State != lastSkillState.Value)
                {
                    lastSkillState = skill.State;
                    skillStateChanged = true;
                }
            }
            return skillStateChanged;
        }
    }

    public void ResetSkillStateChanged()
    {
        skillStateChanged = false;
    }

    /// <summary>
    /// Draws from the recorded state, not from skill.State, and does nothing until
    /// IsSkillStateChanged has recorded one. Locked, not-selectable and lack-of-MP states grey the
    /// icon. Locked shows a static lock mark, and the other two hide the mark.
    /// </summary>
    public void UpdateState()
    {
        Color locked = new Color(0.4f, 0.4f, 0.4f);
        stateMark.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
        if (lastSkillState.HasValue)
        {
            switch (lastSkillState.Value)
            {
                case StageSkillState.LOCKED:
                    icon.color = locked;
                    stateMarkAnimator.enabled = false;
                    stateMarkAnimation.enabled = false;
                    stateMark.enabled = true;
                    stateMark.color = GodColors.GetColor(GodColor.WHITE);
                    stateMark.spriteName = "suo";
                    stateMark.MakePixelPerfect();
                    break;
                case StageSkillState.NOT_SELECTABLE:
                    icon.color = locked;
                    stateMarkAnimator.enabled = false;
                    stateMarkAnimation.enabled = false;
                    stateMark.enabled = false;
                    break;
                // The only state with an animated mark: the animation clip is restarted from time
                // 0 on layer 0 each time this state is drawn.
                case StageSkillState.SELECTABLE:
                    icon.color = GodColors.GetColor(GodColor.WHITE);
                    stateMark.enabled = true;
                    stateMark.spriteName = "StateMark/StateMark_1";
                    stateMark.color = GodColors.GetColor(GodColor.WHITE);
                    stateMark.MakePixelPerfect();
                    stateMarkAnimation.enabled = true;
                    stateMarkAnimator.enabled = true;
                    stateMarkAnimator.Play("SkillStateMark_1", 0, 0f);
                    break;
                case StageSkillState.SELECTED:
                    icon.color = GodColors.GetColor(GodColor.WHITE);
                    stateMarkAnimator.enabled = false;
                    stateMarkAnimation.enabled = false;
                    stateMark.enabled = true;
                    // Selected keeps the icon bright and shows a static mark at 80% opacity.
                    stateMark.color = new Color(1, 1, 1, 0.8f);
                    stateMark.spriteName = "xuanzhong";
                    stateMark.MakePixelPerfect();
                    break;
                case StageSkillState.LACK_OF_MP:
                    icon.color = locked;
                    stateMarkAnimator.enabled = false;
                    stateMark.enabled = false;
                    stateMarkAnimation.enabled = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Fades the root widget's alpha over eight frames (i from 0 to 7 divided by 7), ending exactly
    /// at toAlpha. Skips if already there.
    /// </summary>
    public IEnumerator FadeAlpha(float toAlpha)
    {
        float fromAlpha = widget.alpha;
        if (fromAlpha == toAlpha)
        {
            yield break;
        }

        float granularity = 7;
        int i = 0;
        while (i <= granularity)
        {
            widget.alpha = Mathf.Lerp(fromAlpha, toAlpha, i / granularity);
            yield return null;
            i++;
        }
    }

    /// <summary>
    /// Tweens to destX over 0.12 seconds and waits the same time. WaitForSeconds follows the time
    /// scale, and the tween copies the current time scale. A tween still running is killed, and the
    /// position is then set directly, so the item always ends exactly on destX.
    /// </summary>
    public IEnumerator MoveXTo(float destX)
    {
        if (transform.localPosition.x == destX)
        {
            yield break;
        }

        Vector3 dest = transform.localPosition;
        dest.x = destX;
        Holoville.HOTween.TweenParms param = new Holoville.HOTween.TweenParms();
        param.TimeScale(Time.timeScale);
        param.Prop("localPosition", dest);
        Holoville.HOTween.Tweener t = Holoville.HOTween.HOTween.To(transform, 0.12f, param);
        yield return new WaitForSeconds(0.12f);

        if (!t.isComplete)
        {
            t.Kill();
        }
        GodUnityUtil.SetPositionX(gameObject, destX, Space.Self);
        transform.localPosition = dest;
    }

    public void ResetDepth()
    {
        Depth = destDepth;
    }
    public void ToTopDepth()
    {
        Depth = TOP_DEPTH;
    }

    // Use this for initialization
    private void Awake()
    {
        collider = GetComponent<BoxCollider>();
        widget = GetComponent<UIWidget>();
    }
    /// <summary>
    /// Reads the cost from skill, so Init must be called before Start runs or the null skill throws
    /// here.
    /// </summary>
    private void Start()
    {
        GodUnityUtil.SetLabelText(
            costLabel.gameObject,
            skill.Model.CostMP.ToString(),
            GodColors.GetColor(GodColor.WHITE),
            UILabel.Effect.Outline,
            GodColor.BLACK,
            1.5f,
            1.5f
        );
    }
    private void OnDestroy()
    {
    }
    /// <summary>
    /// Only enabled items listen for guide operations; the handler is removed again in OnDisable.
    /// </summary>
    private void OnEnable()
    {
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
    }
    private void OnDisable()
    {
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
    }
}
