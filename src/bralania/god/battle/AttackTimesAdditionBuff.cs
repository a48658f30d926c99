/*
 * Adds extra attack times to a skill about to be used. On WILL_USE_SKILL, if the firer passes the
 * validity check and the success roll hits, it passes its configured addition to the event's
 * WillUseSkillArgs.
 */
using bralania.core;
using bralania.god.battle.eventargs;
using bralania.god.skill;

namespace bralania.god.battle
{
	class AttackTimesAdditionBuff : GodBattleBuff
	{
		private int attackTimesAddition;
		private int succPro;

		public AttackTimesAdditionBuff()
		{
			
		}
		
		protected override void SubInit()
		{
			succPro = (int)GetStatusValue(BuffStatusType.SUCC_PRO);
			attackTimesAddition = (int)GetStatusValue(BuffStatusType.ATTACK_TIMES_ADDITION);
			
			AddHandler(BattlerEventType.WILL_USE_SKILL, HandleWillUseSkill);
		}

		private void HandleWillUseSkill(EventInfo<BattlerEventArgs, Battler> obj)
		{
			var battlerArgs = obj.Args as _Firer;
			if (!CheckValid(battlerArgs.Firer))
			{
				return;
			}
			if(BattleUtil.ProJudge(succPro))
			{
				WillUseSkillArgs args = obj.GetArgs<WillUseSkillArgs>();
				args.ChangeAttackTimesAddition(attackTimesAddition);
			}
		}
	}
}
