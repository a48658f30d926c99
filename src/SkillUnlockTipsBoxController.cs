/*
 * Shows a skill-unlock tip. OnEnable puts the box at startY. Once UpdateData supplies a skill, the
 * next Update fills the quality frame, icon, quality-coloured name and description. It then slides
 * the box to endY over 0.2 seconds and back to startY after a 3 second delay, and the view closes
 * when that return finishes. Clicking the box closes it early.
 */
using UnityEngine;
using System;
using bralania.god.skill;
using bralania.god.common;

public class SkillUnlockTipsBoxController : MonoBehaviour {
    public GameObject boxContainer;
    public GameObject iconBg;
    public GameObject icon;
    public GameObject nameLabel;
    public GameObject infoLabel;

    private bool changed;
    private SimpleSkill skill;
    /// <summary>
    /// Vertical positions for the hidden (startY) and shown (endY) states of the box container.
    /// </summary>
    private float startY = -450;
    private float endY = -220;


	void Start () {
        UIEventListener.Get(this.gameObject).onClick = clickHandler;
	}

    void OnEnable()
    {
        Vector3 v = boxContainer.transform.localPosition;
        v.y = startY;
        boxContainer.transform.localPosition = v;
    }

    void Update()
    {
        if (changed)
        {
            changed = false;
            // The frame sprite name is built from the lowercased quality name after "equip_".
            iconBg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(skill.Quality).ToLower();
            UISprite us = icon.GetComponent<UISprite>();
            God.IconManager.GetUIIcon(us, skill.ItemID);
            nameLabel.SetLabelText(skill.Name, bralania.god.basal.FighterQualitys.GetGodColor(skill.Quality));
            infoLabel.SetLabelText(skill.Desc);

            Vector3 v = boxContainer.transform.localPosition;
            v.y = endY;
            // Both tweens start in the same frame. The return tween's 3 second delay makes it run
            // after the slide in, and its OnComplete closes the view.
            Holoville.HOTween.TweenParms tp = new Holoville.HOTween.TweenParms();
            tp.Prop("localPosition", v);
            Holoville.HOTween.HOTween.To(boxContainer.transform, 0.2f, tp);

            v.y = startY;
            tp = new Holoville.HOTween.TweenParms();
            tp.Prop("localPosition", v);
            tp.Delay(3);
            tp.OnComplete(Complete);
            Holoville.HOTween.HOTween.To(boxContainer.transform, 0.2f, tp);
        }
    }

    /// <summary>
    /// Only stores the skill; the display and animation start on the next Update.
    /// </summary>
    public void UpdateData(bralania.god.skill.SimpleSkill skill)
    {
        this.skill = skill;
        changed = true;
    }

    private void clickHandler(GameObject obj)
    {
        God.ViewManager.CloseView(ViewKeys.UNLOCK_SKILL_TIPS_VIEW);
    }

    private void Complete()
    {
        God.ViewManager.CloseView(ViewKeys.UNLOCK_SKILL_TIPS_VIEW);
    }
}
