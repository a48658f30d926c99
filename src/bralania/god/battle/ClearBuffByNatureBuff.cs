/*
 * When this buff itself takes effect, it removes from the battler every buff whose type nature
 * matches the configured nature according to BuffNatures.HasType.
 */
using System;
using bralania.core;
using bralania.god.battle.eventargs;
using bralania.god.skill;

namespace bralania.god.battle
{
	class ClearBuffByNatureBuff : GodBattleBuff
	{
		BuffNature immBuffNature;

		public ClearBuffByNatureBuff()
		{
		}

		protected override void SubInit()
		{
			this.immBuffNature = GetStatusValue(BuffStatusType.IMM_BUFF_NATURE).To<BuffNature>();
			AddHandler(BattlerEventType.BUFF_WORK, HandleBuffWork);
		}

		void HandleBuffWork(EventInfo<BattlerEventArgs, Battler> e)
		{
			var battlerArgs = e.Args as _Firer;
			if (!CheckValid(battlerArgs.Firer))
			{
				return;
			}
			var args = e.GetArgs<BuffWorkArgs>();
			// BUFF_WORK is raised for any buff, so events about other buffs are ignored.
			if ((object)args.Buff != this)
			{
				return;
			}
			var battler = e.Sender;
			Predicate<BattleBuff> condition = (buff) =>
				{
					return BuffNatures.HasType(this.immBuffNature, buff.Model.Type.Nature);
				};
			// Matching buffs are collected into a list first and removed afterwards.
			var buffList = battler.FindAllBuff(condition);
			foreach (var buff in buffList)
			{
				battler.RemoveBuff(buff.BattleBuffID);
			}
		}
	}
}
