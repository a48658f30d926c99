/*
 * Fills one skill row with a quality background, the skill icon, a coloured name and a
 * description. The FighterSkillInfo overload shows the unlock text and the effect description for
 * level 1. The SimpleSkill overload shows "Lv." and the level when the level is above zero, and
 * the unlock text otherwise.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.package;
using bralania.god.skill;
using UnityEngine;

public class SkillInfoItemController : MonoBehaviour
{
    public UISprite bg;
    public UISprite icon;
    public GameObject nameLabel;
    public GameObject infoLabel;

    public void UpdateByData(FighterSkillInfo info) {
        SkillModel model = info.GetSkillModel();
        // The background sprite name is the quality's enum name in lower case after an equip_
        // prefix.
        bg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(info.Quality).ToLower();
        // The icon field is replaced by whatever sprite the icon manager returns, and later calls
        // use that sprite.
        icon = God.IconManager.GetUIIcon(icon, model.ItemID);
        GodUnityUtil.SetLabelText(nameLabel, model.Name + "（" + model.UnlockDesc + "）", FighterQualitys.GetGodColor(info.Quality), UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(infoLabel, model.GetEffectDesc(1), UILabel.Effect.Shadow);
    }

    public void UpdateByData(SimpleSkill skill) {
        bg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(skill.Quality).ToLower();
        icon = God.IconManager.GetUIIcon(icon, skill.ItemID);
        if (skill.Level > 0)
        {
            GodUnityUtil.SetLabelText(nameLabel, skill.Name + "  Lv." + skill.Level, FighterQualitys.GetGodColor(skill.Quality), UILabel.Effect.Shadow);
        }
        else {
            GodUnityUtil.SetLabelText(nameLabel, skill.Name + "（" + skill.UnlockDesc + "）", FighterQualitys.GetGodColor(skill.Quality), UILabel.Effect.Shadow);
        }
        
        GodUnityUtil.SetLabelText(infoLabel, skill.Desc, UILabel.Effect.Shadow);
    }
}
