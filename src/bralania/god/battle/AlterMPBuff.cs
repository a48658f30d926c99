/*
 * Changes a battler's MP at the buff's update point. After the firer validity check, the
 * round-interval gate and one success roll, it first adds a flat amount plus a share of MaxMP. It
 * then separately removes a flat amount plus a share of MaxMP, so a gain and a loss can both
 * happen in the same update.
 */
using bralania.god.skill;
using bralania.core;
using bralania.god.battle.eventargs;
using bralania.god.battle;

namespace bralania.god.battle
{
	class AlterMPBuff : GodBattleBuff
	{
		int increaseNum;
		int increasePct;
		int decreaseNum;
		int decreasePct;
		int workRoundInterval;
		int succPro;

		public AlterMPBuff()
		{}

		/// <summary>
		/// Reads all six settings once when the buff is built; a status the model does not define
		/// gives its type's default value.
		/// </summary>
		protected override void SubInit()
		{
			increaseNum = (int)GetStatusValue(BuffStatusType.MP_INC);
			increasePct = (int)GetStatusValue(BuffStatusType.MP_INC_PCT);
			decreaseNum = (int) GetStatusValue(BuffStatusType.MP_RED);
			decreasePct = (int) GetStatusValue(BuffStatusType.MP_RED_PCT);
			workRoundInterval = (int) GetStatusValue(BuffStatusType.WORK_ROUND_INTERVAL);
			succPro = (int)GetStatusValue(BuffStatusType.SUCC_PRO);
			AddHandler(Model.UpdatePoint, HandleMPAlter);
		}

		void HandleMPAlter(EventInfo<BattlerEventArgs, Battler> e)
		{
			var battlerArgs = e.Args as _Firer;
			if (!CheckValid(battlerArgs.Firer))
			{
				return;
			}
			// Acts only every workRoundInterval rounds, counted from the buff's own round; an
			// interval of zero acts on every update.
			if(workRoundInterval > 0 && currRound % workRoundInterval != 0)
			{
				return;
			}
			// This single roll decides both the gain and the loss below.
			if (!BattleUtil.ProJudge(succPro))
			{
				return;
			}
			var battler = e.Sender;
			int value = 0;
			bool addMP = false;
			if (increaseNum > 0)
			{
				value = increaseNum;
				addMP = true;
			}
			if (increasePct > 0)
			{
				value += (int)(battler.MaxMP * BattleUtil.PCT2Float(increasePct));
				addMP = true;
			}
			if(addMP)
			{
				battler.AddMP(value, this);
			}

			// The loss is computed from zero, so the gain does not carry into it; it applies only
			// when a flat or percent decrease is set.
			value = 0;
			bool reduceMP = false;
			if (decreaseNum > 0)
			{
				value = decreaseNum;
				reduceMP = true;
			}
			if (decreasePct > 0)
			{
				value += (int)(battler.MaxMP * BattleUtil.PCT2Float(decreasePct));
				reduceMP = true;
			}
			if (reduceMP)
			{
				battler.ReduceMP(value, this);
			}
		}
	}
}
