/*
 * Shows a unique-skill banner made of sprites: a background, an optional avatar portrait, a name
 * background and an optional skill-name sprite. Start indexes the assigned sprites by the text
 * after the last "/" in their names. Show builds the objects and returns a CResult that succeeds
 * when the portrait's slide-in finishes, or at once if there is no portrait. Hide destroys the
 * objects and succeeds right away. The showing flag makes Show and Hide each return null when
 * called in the wrong state.
 */
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.common;
using Holoville.HOTween;
using System.Collections.Generic;
using UnityEngine;

public class UniqueSkillController : MonoBehaviour
{
    public Sprite Bg;
    public Sprite NameBg;
    public List<Sprite> AvatarIconList;
    public List<Sprite> SkillNameList;

    private bool showing;

    /// <summary>
    /// Keyed by avatar ID and by the decimal text of the skill ID; filled in Start.
    /// </summary>
    private Dictionary<string, Sprite> avatarIconMap = new Dictionary<string, Sprite>();
    private Dictionary<string, Sprite> skillNameMap = new Dictionary<string, Sprite>();

    private GameObject bgObj;
    private GameObject avatarIconObj;
    private GameObject nameBgObj;
    private GameObject nameObj;

    /// <summary>
    /// Returns null while already showing.
    /// </summary>
    public CResult Show(string avatarID, long skillID, Camp camp)
    {
        if (!showing)
        {
            showing = true;

            SimpleCResult result = new SimpleCResult(this);

            bgObj = GodUnityUtil.CreateGameObject("Bg");
            GodUnityUtil.AddChild(gameObject, bgObj);
            GodUnityUtil.ResetPosition(bgObj);
            var spriteRenderer = bgObj.AddComponent<SpriteRenderer>();
            spriteRenderer.sprite = Bg;

            if (avatarIconMap.ContainsKey(avatarID))
            {
                avatarIconObj = GodUnityUtil.CreateGameObject("AvatarIcon");
                GodUnityUtil.AddChild(gameObject, avatarIconObj);
                var iconRenderer = avatarIconObj.AddComponent<SpriteRenderer>();
                iconRenderer.sprite = avatarIconMap[avatarID];
                // Pixel sizes are divided by 100 to get local units. For a 400×320 portrait, x is
                // (1280-400)/100/2 = 4.4, negated for ATTACK, and y is (720-320)/100/2 = 2.
                // Non-attack portraits are also mirrored through a scale of -1 on x.
                float x = (1280 - iconRenderer.sprite.rect.width) / 100 / 2 * (camp == Camp.ATTACK ? -1 : 1);
                float y = (720 - iconRenderer.sprite.rect.height) / 100 / 2;
                avatarIconObj.transform.localPosition = new Vector3(x, y, -0.3f);
                avatarIconObj.transform.localScale = new Vector3(camp == Camp.ATTACK ? 1 : -1, 1, 1);
            }

            nameBgObj = GodUnityUtil.CreateGameObject("SkillNameBg");
            GodUnityUtil.AddChild(gameObject, nameBgObj);
            var nameBgRenderer = nameBgObj.AddComponent<SpriteRenderer>();
            nameBgRenderer.sprite = NameBg;
            nameBgObj.transform.localPosition = new Vector3(-0.7f, 1f, -100f);

            // 技能名称
            string key = skillID.ToString();
            if (skillNameMap.ContainsKey(key))
            {
                nameObj = GodUnityUtil.CreateGameObject("SkillName");
                GodUnityUtil.AddChild(gameObject, nameObj);
                var nameRenderer = nameObj.AddComponent<SpriteRenderer>();
                Sprite sprite = skillNameMap[key];
                nameRenderer.sprite = sprite;
                nameObj.transform.localPosition = new Vector3(0, 0.9f, -100.5f);
            }

            // With no portrait there is nothing to wait for, so the result succeeds immediately.
            if (avatarIconObj == null)
            {
                result.SetSucceed();
                return result;
            }

            // 缓动动画
            var tweenParams = new TweenParms();
            Vector3 endPos;
            // endPos lies 1 unit further outward than the portrait: left for ATTACK, right
            // otherwise.
            if (camp == Camp.ATTACK)
            {
                endPos = avatarIconObj.transform.localPosition - new Vector3(1, 0, 0);
            }
            else
            {
                endPos = avatarIconObj.transform.localPosition + new Vector3(1, 0, 0);
            }
            tweenParams.Prop("localPosition", endPos);
            tweenParams.Ease(EaseType.EaseOutQuint);
            tweenParams.TimeScale(Time.timeScale);
            tweenParams.OnComplete(OnAvatarIconMoveComplete, result);
            tweenParams.AutoKill(true);
            // From starts the portrait at endPos and moves it back to its set position over 0.3
            // seconds. The completion callback receives the result as its parameter.
            HOTween.From(avatarIconObj.transform, 0.3f, tweenParams);

            return result;
        }

        return null;
    }

    /// <summary>
    /// Returns null when not showing. Otherwise the removal is synchronous, so the returned result
    /// has already succeeded.
    /// </summary>
    public CResult Hide()
    {
        if (showing)
        {
            SimpleCResult result = new SimpleCResult(this);
            DoHide();
            result.SetSucceed();
            return result;
        }

        return null;
    }
    public bool Showing
    {
        get
        {
            return showing;
        }
    }

    // Use this for initialization
    private void Start()
    {
        // 读取图片
        foreach (var sprite in AvatarIconList)
        {
            string spriteName = sprite.name;
            // With no "/" in the name, LastIndexOf gives -1, so the whole name is the key.
            // Duplicate keys keep the later sprite.
            int index = spriteName.LastIndexOf("/") + 1;
            string key = spriteName.Substring(index);
            avatarIconMap[key] = sprite;
        }
        foreach (var sprite in SkillNameList)
        {
            string spriteName = sprite.name;
            int index = spriteName.LastIndexOf("/") + 1;
            string key = spriteName.Substring(index);
            skillNameMap[key] = sprite;
        }

        var pos = transform.localPosition;
        // Cancels the parent's local z and adds the layer's Z, so the parent's and this object's z
        // together equal that layer's depth.
        pos.z = -transform.parent.localPosition.z + StageLayers.GetZ(StageLayer.BEHIND_ALL_AVATAR);
        transform.localPosition = pos;
    }

    /// <summary>
    /// Unpacks the result passed through OnComplete in Show and marks it succeeded.
    /// </summary>
    private void OnAvatarIconMoveComplete(TweenEvent e)
    {
        SimpleCResult result = (SimpleCResult)((object[])e.parms)[0];
        result.SetSucceed();
    }

    /// <summary>
    /// Destroys all four banner objects and clears the references, so the next Show builds fresh
    /// ones.
    /// </summary>
    private void DoHide()
    {
        if (showing)
        {
            Destroy(bgObj);
            Destroy(avatarIconObj);
            Destroy(nameBgObj);
            Destroy(nameObj);

            bgObj = null;
            avatarIconObj = null;
            nameBgObj = null;
            nameObj = null;

            showing = false;
        }
    }
}
