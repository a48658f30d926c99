/*
 * Ties one buff's lifetime to its target battler. Create records the buff and target, registers
 * UpdateBuff for the buff model's update point and adds a finish handler to the buff. Each update
 * advances the buff and removes it from the target once it stops working. If the buff reports
 * finish first, the guardian removes it, unsubscribes and marks itself finished, so later updates
 * do not remove it again.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.skill;

namespace bralania.god.battle
{
	public class BuffGuardian:IDisposable, BattleEventListener<BattlerEventType, Battler, BattlerEventArgs>
	{
		int battleBuffID;
		BattleBuff buff;
		Battler buffTarget;
		bool finished;

		Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>>
		battlerHandlerMap = new Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>>();

		private BuffGuardian()
		{
		}

		public static BuffGuardian Create(BattleBuff buff, Battler buffTarget)
		{
			var battleBuff = new BuffGuardian();
			battleBuff.buff = buff;
			battleBuff.battleBuffID = buff.BattleBuffID;
			battleBuff.buffTarget = buffTarget;
			battleBuff.Init();
			return battleBuff;
		}

		public int BattleBuffID
		{
			get
			{
				return battleBuffID;
			}
		}

		public BattleBuff Buff
		{
			get
			{
				return buff;
			}
		}

		void Init()
		{
			battlerHandlerMap[buff.Model.UpdatePoint] = UpdateBuff;
			buff.OnFinish.Add(HandleBuffFinish);
		}

		private void HandleBuffFinish(EventInfo<object, BattleBuff> obj)
		{
			// Unsubscribing first means this handler runs only once for this buff.
			buff.OnFinish.Remove(HandleBuffFinish);
			this.buffTarget.RemoveBuff(battleBuffID);
			this.finished = true;
		}

		public IDictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> GetHandlerMap()
		{
			return battlerHandlerMap;
		}

		void UpdateBuff(EventInfo<BattlerEventArgs, Battler> e)
		{
			this.buff.Update();
			if (!this.buff.Working && !this.finished)
			{
				this.buffTarget.RemoveBuff(battleBuffID);
			}
		}

		/// <summary>
		/// Drops the handler map and references; afterwards GetHandlerMap returns null.
		/// </summary>
		public void Dispose()
		{
			battlerHandlerMap.Clear();
			battlerHandlerMap = null;
			buff = null;
			buffTarget = null;
		}
	}
}
