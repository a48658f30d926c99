/*
 * Drama step that makes one battler play an avatar animation state. It finds the battler from the
 * configured camp and position, clears its run and ready triggers, triggers the requested state,
 * and then waits for the configured duration.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.battlestage;
using UnityEngine;

namespace bralania.god.drama
{
	public class TriggerAvatarDramaAction : DramaAction
	{
		private DramaActionParam.TriggerAvatarParam param;
		
		private TriggerAvatarDramaAction(){}
		
		public static TriggerAvatarDramaAction Create(DramaActionParam.TriggerAvatarParam param)
		{
			return new TriggerAvatarDramaAction
			{
				param = param
			};
		}
		
		public override IEnumerator Run ()
		{
            var camp = param.Camp.ToEnum<Camp>();
			var stage = God.GetElement<BattleStage>();
			var battlefield = stage.Battlefield;
			var formation = battlefield.GetCurrFormation(camp);
			// The battler ID is built from the camp's current formation ID and the position index,
			// so the position is resolved against whichever formation is active now.
			var battlerID = BattleUtil.GetBattlerID(formation.ID, param.PosIndex);
			var battler = battlefield.GetBattler(battlerID);
			var state = param.State.ToEnum<AvatarState>();
			// Both the RUN and READY triggers are reset first so that they do not compete with the
			// new state.
			battler.ResetTriggerAvatar(AvatarState.RUN);
			battler.ResetTriggerAvatar(AvatarState.READY);
			battler.TriggerAvatar(state);
			// Duration is in milliseconds: 2000 waits 2 seconds before the step finishes.
			yield return new WaitForSeconds(param.Duration/1000f);
		}
		
		public override void Skip ()
		{
			
		}
	}
}
