/*
 * Drama trigger that waits for a battlefield round-end event and accepts it only when both the
 * current round and the current wave number equal the configured values.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.battlestage;

namespace bralania.god.drama
{
	public class RoundEndDramaCriteria : DramaCriteria
	{
		private DramaCriteriaParam.RoundParam param;
		
		private RoundEndDramaCriteria(){}
		
		public static RoundEndDramaCriteria Create(DramaCriteriaParam.RoundParam param)
		{
			return new RoundEndDramaCriteria
			{
				param = param
			};
		}

		public override IEnumerator Wait ()
		{
            yield return Catcher.ForEvent<object, StageBattlefield>(God.Events.BattleStage.onRoundEnd).
			SetValidator(e =>
			{
				var battlefield = e.Sender;
				// Round and wave must match together; for example, round 2 of wave 1 will not
				// satisfy a configuration of round 2 in wave 3.
				if(battlefield.CurrRound == param.Round && battlefield.CurrWaveNum == param.Wave)
				{
					return true;
				}
				return false;
			});
		}
	}
}
