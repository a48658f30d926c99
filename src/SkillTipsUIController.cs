/*
 * Fits a skill tooltip's background to its description text.
 */
using bralania.god.common;
using bralania.god.skill;
using UnityEngine;

public class SkillTipsUIController : MonoBehaviour
{
    public UISprite bg;

    public GameObject infoLabel;

    /// <summary>
    /// 背景的默认最小高度
    /// </summary>
    int defaultHeight = 104;

    public void UpdateByData(SimpleSkill skill)
    {
        GodUnityUtil.SetLabelText(infoLabel, skill.Desc, UILabel.Effect.Shadow);
        UILabel label = infoLabel.GetComponent<UILabel>();

        // Adds 35 of padding with a floor of 104: label 50 gives 104, label 100 gives 135.
        bg.height = label.height + 35;
        if (bg.height < defaultHeight)
        {
            bg.height = defaultHeight;
        }
    }
}
