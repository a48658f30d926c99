/*
 * Builds battle buffs in a fixed chain of steps: model, then target, then firer and bout, then
 * Build. Each step is an explicit interface implementation that returns the next interface, and
 * Create hands out only the first, so callers cannot skip or reorder steps. Build creates the
 * model type's buff, gives it a fresh ID, copies the collected fields, creates one status per
 * status entry and only then calls Init.
 */
using bralania.god.common;
using System;
using System.Collections.Generic;
using bralania.god.skill;
using bralania.core;
using bralania.god.battle.builder;

namespace bralania.god.battle
{
	public class BattleBuffBuilder: SetBuffModel, SetTarget, SetFirer, Builder<BattleBuff>
	{
		private BuffModel model;
		private SkillFirer firer;
		private FireBout bout;
		private Battler target;
		
		SetTarget SetBuffModel.SetBuffModel(BuffModel v)
		{
			this.model = v;
			return this;
		}


		SetFirer SetTarget.SetTarget(Battler target)
		{
			this.target = target;
			return this;
		}


		Builder<BattleBuff> SetFirer.SetFirer(SkillFirer firer, FireBout bout)
		{
			this.firer = firer;
			this.bout = bout;
			return this;
		}

		BattleBuff Builder<BattleBuff>.Build()
		{
			var newBuff = model.Type.CreateBuff();
			newBuff.buffID = BattleUtil.NextBuffID();
			newBuff.model = model;
			newBuff.target = this.target;
			newBuff.firer = this.firer;
			newBuff.bout = this.bout;
			newBuff.statusMap = new Dictionary<BuffStatusType, BuffStatus>();
			foreach (var statusInfo in model.StatusInfoList)
			{
				BuffStatus newStatus;
				// The status receives the given bout, or null when none was given.
				if (bout == null)
				{
					newStatus = statusInfo.Type.CreateStatus(newBuff, this.target, statusInfo.Param, firer, null);
				}
				else
				{
					newStatus = statusInfo.Type.CreateStatus(newBuff, this.target, statusInfo.Param, firer, bout);
				}
				// The map is keyed by status type, so a later entry of the same type replaces an
				// earlier one.
				newBuff.statusMap[statusInfo.Type] = newStatus;
			}
			// Init runs SubInit, which reads statuses, so statusMap must be filled before this
			// call.
			newBuff.Init();
			return newBuff;
		}
		
		public static SetBuffModel Create()
		{
			return new BattleBuffBuilder();
		}
	}
}
