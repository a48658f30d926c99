/*
 * Drama trigger tied to battle creation: it waits for the battle-created event and accepts it only
 * when the campaign level ID stored in the formation owner's parameters equals the configured ID.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.battlestage;
using System.Collections.Generic;

namespace bralania.god.drama
{
	public class ChallengeCampaignDramaCriteria : DramaCriteria
	{
		private DramaCriteriaParam.ChallengeCampaignParam param;
		
		private ChallengeCampaignDramaCriteria(){}
		
		public static ChallengeCampaignDramaCriteria Create(DramaCriteriaParam.ChallengeCampaignParam param)
		{
			return new ChallengeCampaignDramaCriteria
			{
				param = param
			};
		}

		public override IEnumerator Wait ()
		{
			yield return Catcher.ForEvent<object, StageBattlefield>(God.Events.BattleStage.onBattleCreated).
                SetValidator(e =>
                {
                    // The level ID is read fresh each time the event fires, and it falls back to 0
                    // when the key is absent, so a configured ID of 0 also matches a missing key.
                    var paramValue = DomainUtil.FormationOwner.GetParam().Get<int>("CampaingnLevelID", 0);
                    return paramValue == param.ID;
                });
		}
	}
}
