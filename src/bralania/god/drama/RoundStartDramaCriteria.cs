/*
 * Drama trigger that waits for a battlefield round-start event and accepts it only when both the
 * current round and the current wave number equal the configured values.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.battlestage;

namespace bralania.god.drama
{
	public class RoundStartDramaCriteria : DramaCriteria
	{
		private DramaCriteriaParam.RoundParam param;
		
		private RoundStartDramaCriteria(){}
		
		public static RoundStartDramaCriteria Create(DramaCriteriaParam.RoundParam param)
		{
			return new RoundStartDramaCriteria
			{
				param = param
			};
		}

		public override IEnumerator Wait ()
		{
            yield return Catcher.ForEvent<object, StageBattlefield>(God.Events.BattleStage.onRoundStart).
			SetValidator(e =>
			{
				var battlefield = e.Sender;
				// The wave is compared as a number, not as a zero-based index, unlike the skill
				// criteria, which subtract one.
				if(battlefield.CurrRound == param.Round && battlefield.CurrWaveNum == param.Wave)
				{
					return true;
				}
				return false;
			});
		}
	}
}
