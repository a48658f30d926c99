/*
 * One entry in the handbook's path grid. It shows either a gain way, using icon1, or a campaign
 * level, using icon set by the icon manager. A click runs the gain way's operation or opens an
 * unlocked campaign level, and either way it asks the pop box with ID 1 to close.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.package;
using UnityEngine;

public class PathItemController : MonoBehaviour {
    public UISprite icon;
    public UISprite icon1;
    public GameObject nameLabel;
    public GameObject descLabel;

    private GainWay way;
    private CampaignLevelsModel model;

    private void OnDisable()
    {
        // Pooled items are hidden before they are refilled, so clearing both fields here keeps a
        // reused item from acting on its previous data.
        way = null;
        model = null;
    }

    public void UpdateByData(GainWay way) {
        icon1.gameObject.SetActive(true);
        icon.gameObject.SetActive(false);
        icon1.spriteName = way.IconName;
        GodUnityUtil.SetLabelText(descLabel, way.Name, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(nameLabel, way.Desc, UILabel.Effect.Shadow);

        this.way = way;
    }

    public void UpdateByData(CampaignLevelsModel model) { 
        icon1.gameObject.SetActive(false);
        icon.gameObject.SetActive(true);
        icon = God.IconManager.GetUIIcon(icon, model);
        GodUnityUtil.SetLabelText(descLabel, model.ChapterName, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(nameLabel, model.Name, UILabel.Effect.Shadow);

        this.model = model;
    }


    private void OnClick()
    {
        // The gain way is checked first, so it wins when both fields are set.
        if (way != null)
        {
            way.DoOperation();
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, new RequestPopBoxCloseArgs(1));
        }
        else if (model != null) {
            if (DomainUtil.CampaignOwner.IsOpenCampaignLevel(model)) {
                CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignByShortcut.Trigger(this, ShortcutOpenCampaignArgs.Create(model));
                MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, new RequestPopBoxCloseArgs(1));
            }
            else
            {
                // A level that is not open yet only shows a tip for 1.5 seconds and leaves the pop
                // box open.
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("副本未开启",1.5f));
            }
        }
    }
}
