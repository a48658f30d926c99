/*
 * Drama trigger that waits for the battle stage's ready-to-start event and accepts it only when
 * the sending battlefield's current wave number equals the configured wave, so a drama can play
 * just before that wave begins.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.battlestage;

namespace bralania.god.drama
{
	public class BattleStartDramaCriteria : DramaCriteria
	{
		private DramaCriteriaParam.BattleStartParam param;
		
		private BattleStartDramaCriteria(){}
		
		public static BattleStartDramaCriteria Create(DramaCriteriaParam.BattleStartParam param)
		{
			return new BattleStartDramaCriteria
			{
				param = param
			};
		}
		
		public override IEnumerator Wait ()
		{
			yield return Catcher.ForEvent<object, StageBattlefield>(God.Events.BattleStage.onReadyToStartBattle).
				SetValidator(e => { return e.Sender.CurrWaveNum == param.Wave; });
		}
	}
}
