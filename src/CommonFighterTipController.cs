/*
 * Fills a fighter tooltip from either a FighterModel or a FighterInfo. The portrait control is
 * updated first. The name is then coloured by the model's quality and the description is shown in
 * white. The level appears in green as "Lv." followed by the number.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;

internal class CommonFighterTipController : MonoBehaviour
{
    public GameObject fighter;
    public GameObject nameLabel;
    public GameObject levelLabel;
    public GameObject desc;

    void Start()
    {
        
    }

    public void SetData(FighterModel model)
    {
        fighter.GetComponent<CampaignFighterItemController>().UpdateByData(model);
        SetFighterDesc(model);
        SetLevel(model.Level);
    }

    public void SetData(FighterInfo info)
    {
        fighter.GetComponent<CampaignFighterItemController>().UpdateByData(info);
        // For a FighterInfo the level comes from the info itself, not from its Model.
        SetFighterDesc(info.Model);
        SetLevel(info.Level);
    }

    private void SetFighterDesc(FighterModel model)
    {
        GodUnityUtil.SetLabelText(nameLabel, model.Name, FighterQualitys.GetGodColor(model.Quality), UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(desc, model.Desc, GodColor.WHITE, UILabel.Effect.Shadow);
       
    }

    private void SetLevel(int level)
    {
        // Example: level 12 shows as Lv.12.
        GodUnityUtil.SetLabelText(levelLabel, "Lv." + level, GodColor.GREEN, UILabel.Effect.Shadow);
    }
}
