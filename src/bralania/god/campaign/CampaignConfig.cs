/*
 * Hooks the campaign module into God's setup steps. It registers CampaignEventHandler and
 * CampaignSOHandler and loads the level models from text. It also registers three domain objects
 * that the event handler later reads through DomainUtil. Finally it registers seven views, each
 * with a prefab loader that names a bundle and a prefab. The view step yields after each of the
 * first six registrations, which spreads the work over several frames.
 */
using bralania.god.basal;
using bralania.god.common;
using System;
using System.Collections;
using System.Collections.Generic;

namespace bralania.god.campaign {
    public class CampaignConfig : Config {

        protected override void ConfigEventHandler() {
            base.ConfigEventHandler();
            God.AddEventHandler(new CampaignEventHandler());
        }

        protected override IEnumerator ConfigDomainAsync() {
            // Runs through CommonUtil.InvokeAsync. The exception is logged and then rethrown, so a
            // failed config load marks the awaited result as an error.
            Action action = () => {
                try {
                    // The mop-up view later looks these models up by item id through
                    // DomainUtil.ItemModelOwner.
                    DomainUtil.AddItemModelsByText<GodCampaignLevelsModel>("CampaignLevelsModelConfig");
                    God.RegisterDomain(typeof(CampaignOwner), new CampaignOwner());
                    God.RegisterDomain(typeof(CampaignGodAward), new CampaignGodAward());
                    God.RegisterDomain(typeof(CampaignMopUpAwardInfo), new CampaignMopUpAwardInfo());
                } catch (Exception e) {
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };

            // The step does not end until InvokeAsync has finished running the action.
            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigSOHandler() {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new CampaignSOHandler());
        }

        protected override IEnumerator ConfigViewAsync() {
            PrefabViewRootLoader campaignUILoader = new PrefabViewRootLoader(CampaignAssetBundleName.CAMPAIGN_PANEL, "CampaignPanel");
            // Only the campaign view is a PANEL with attributes: MANOR_UI_MODE set to MENU and
            // NO_BG set to true.
            God.ViewManager.Register(new View(
                    ViewKeys.CAMPAIGN_VIEW,
                    campaignUILoader,
                    ViewType.PANEL
                ).SetAttr("MANOR_UI_MODE", ManorUIMode.MENU).SetAttr("NO_BG", true)
            );
            // Yields one frame after each registration.
            yield return null;

            PrefabViewRootLoader challengeUILoader = new PrefabViewRootLoader(CampaignAssetBundleName.CHALLENGE_BOX_PANEL, "ChallengeBoxPanel");
            God.ViewManager.Register(new View(
                    ViewKeys.CHALLENGE_VIEW,
                    challengeUILoader,
                    ViewType.PANEL
                )
            );
            yield return null;

            PrefabViewRootLoader rankingUILoader = new PrefabViewRootLoader(CampaignAssetBundleName.CAMPAIGN_RANKING_PANEL, "CampaignRankingPanel");
            // Ranking, box, mop-up and both shop tips are BOX views; CampaignEventHandler adds a
            // box panel to the ranking, box and mop-up roots when they load.
            God.ViewManager.Register(new View(
                    ViewKeys.CAMPAIGN_RANKING_VIEW,
                    rankingUILoader,
                    ViewType.BOX
                )
            );
            yield return null;

            PrefabViewRootLoader campaignBoxUILoader = new PrefabViewRootLoader(CampaignAssetBundleName.CAMPAIGN_BOX_PANEL, "CampaignBoxPanel");
            God.ViewManager.Register(new View(
                    ViewKeys.CAMPAIGN_BOX_VIEW,
                    campaignBoxUILoader,
                    ViewType.BOX
                )
            );
            yield return null;

            // The mop-up panel is a separate prefab inside the challenge box bundle.
            PrefabViewRootLoader campaignMopUpUILoader = new PrefabViewRootLoader(CampaignAssetBundleName.CHALLENGE_BOX_PANEL, "CampaignMopUpPanel");
            God.ViewManager.Register(new View(
                    ViewKeys.CAMPAIGN_MOP_UP_VIEW,
                    campaignMopUpUILoader,
                    ViewType.BOX
                )
            );
            yield return null;

            // The two shop tips share one bundle and differ only by prefab; ViewOpenedHandler sets
            // their ShopType from the open parameter.
            PrefabViewRootLoader campaignMysticalShopTipLoader = new PrefabViewRootLoader(CampaignAssetBundleName.CAMPAIGN_SHOP_TIP, "CampaignMysticalShopTip");
            God.ViewManager.Register(new View(
                    ViewKeys.CAMPAIGN_MYSTICAL_SHOP_TIP_VIEW,
                    campaignMysticalShopTipLoader,
                    ViewType.BOX
                )
            );
            yield return null;

            PrefabViewRootLoader campaignBlackMarketShopTipLoader = new PrefabViewRootLoader(CampaignAssetBundleName.CAMPAIGN_SHOP_TIP, "CampaignBlackMacketShopTip");
            God.ViewManager.Register(new View(
                    ViewKeys.CAMPAIGN_BLACK_MARKET_SHOP_TIP_VIEW,
                    campaignBlackMarketShopTipLoader,
                    ViewType.BOX
                )
            );
        }
    }
}
