/*
 * Names the asset bundles of the campaign module. The mop-up view reuses CHALLENGE_BOX_PANEL, and
 * both shop tips share CAMPAIGN_SHOP_TIP, each with its own prefab.
 */
using System;

namespace bralania.god.campaign {
    class CampaignAssetBundleName {
        public static readonly String CAMPAIGN_PANEL = "CampaignPanel";
        public static readonly String CAMPAIGN_SHOP_TIP = "CampaignShopTip";
        public static readonly String CAMPAIGN_RANKING_PANEL = "CampaignRankingPanel";
        public static readonly String CHALLENGE_BOX_PANEL = "ChallengeBoxPanel";
        public static readonly String CAMPAIGN_BOX_PANEL = "CampaignBoxPanel";
        public static readonly String CAMPAIGN_GOD_AWARD_PANEL = "CampaignGodAwardPanel";
        public static readonly String CAMPAIGN_ICON = "CampaignIcon";
        public static readonly String CAMPAIGN_MAP = "Campaign_Map";
        public static readonly String CAMPAIGN_NODE = "CampaignNode";
    }
}
