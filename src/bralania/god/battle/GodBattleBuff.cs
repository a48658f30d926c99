/*
 * Base for battle buffs. The builder fills the internal fields and status map, then Init runs the
 * subclass's SubInit, which reads status values and registers handlers in a per-event handler map
 * exposed through GetHandlerMap. Each Update advances currRound, and the buff stays Working while
 * currRound is below the model's MaxRound. OnFinish lets listeners react to completion, and
 * Dispose releases the statuses, handlers and event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.skill;
using bralania.core;

namespace bralania.god.battle
{
	abstract class GodBattleBuff : IDisposable, Item, BattleBuff, BattleEventListener<BattlerEventType, Battler, BattlerEventArgs>, Buff
	{
		internal int buffID;
		internal BuffModel model;
		internal Battler target;
		internal SkillFirer firer;
		internal FireBout bout;
		/// <summary>
		/// Starts at 0 and counts Update calls; subclasses use it for their round intervals.
		/// </summary>
		internal int currRound;

		internal Dictionary<BuffStatusType, BuffStatus> statusMap;
		private Event<object, BattleBuff> onFinish = new Event<object, BattleBuff>("onFinish");

		Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>>
		battlerHandlerMap = new Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>>();

		internal GodBattleBuff()
		{
		}

		private BattleBuff Self
		{
			get
			{
				return this;
			}
		}

		internal void Init()
		{
			SubInit();
		}

		protected abstract void SubInit();

		/// <summary>
		/// Example: with MaxRound 3, Working is true after zero, one and two updates and false
		/// after the third.
		/// </summary>
		public virtual bool Working
		{
			get
			{
				return currRound < Self.Model.MaxRound;
			}
		}

		public int BattleBuffID
		{
			get
			{
				return buffID;
			}
		}

		public Battler Target
		{
			get
			{
				return target;
			}
		}

		public SkillFirer Firer
		{
			get
			{
				return firer;
			}
		}

		public FireBout Bout
		{
			get
			{
				return bout;
			}
		}

		/// <summary>
		/// Returns false only when the model removes the buff on death and the firer's releaser is
		/// dead.
		/// </summary>
		public bool CheckEnergy()
		{
			if (model.RemoveByDead)
			{
				if (!this.Firer.Releaser.Live)
				{
					return false;
				}
			}
			return true;
		}

		public virtual void Update()
		{
			currRound++;
		}

		/// <summary>
		/// Validity is delegated to the model, using this buff's target and the given firer.
		/// </summary>
		public virtual bool CheckValid(SkillFirer firer = null)
		{
			return model.CheckValid(Target, firer);
		}

		public Event<object, BattleBuff> OnFinish
		{
			get
			{
				return onFinish;
			}
		}

		public BuffModel Model
		{
			get
			{
				return this.model;
			}
		}

		public BuffStatus GetStatus(BuffStatusType statusType)
		{
			BuffStatus status;
			if (statusMap.TryGetValue(statusType, out status))
			{
				return status;
			}
			return null;
		}

		public bool HasStatus(BuffStatusType statusType)
		{
			return statusMap.ContainsKey(statusType);
		}

		/// <summary>
		/// A status missing from the map yields its type's DefaultValue, so subclasses can read
		/// every setting without checking for it.
		/// </summary>
		public BuffStatusValue GetStatusValue(BuffStatusType statusType)
		{
			if (this.HasStatus(statusType))
			{
				return this.GetStatus(statusType).GetValue();
			}
			return statusType.DefaultValue;
		}

		public int ItemID
		{
			get
			{
				return Model.ItemID;
			}
		}

		public long ID
		{
			get
			{
				return Self.ItemID;
			}
		}

		public GodItemType ItemType
		{
			get
			{
				return Model.ItemType;
			}
		}

		public IDictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> GetHandlerMap()
		{
			return battlerHandlerMap;
		}

		/// <summary>
		/// A second handler for the same event type is chained onto the first with +=, so both run.
		/// </summary>
		protected void AddHandler(BattlerEventType eType, Action<EventInfo<BattlerEventArgs, Battler>> handler)
		{
			if (battlerHandlerMap.ContainsKey(eType))
			{
				battlerHandlerMap[eType] += handler;
			}
			else
			{
				battlerHandlerMap[eType] = handler;
			}
		}

		/// <summary>
		/// After this call the status map, handler map and event are null, so GetStatus and
		/// GetHandlerMap no longer have maps to use.
		/// </summary>
		public void Dispose()
		{
			foreach (var status in statusMap.Values)
			{
				status.Dispose();
			}
			statusMap.Clear();
			statusMap = null;
			battlerHandlerMap.Clear();
			battlerHandlerMap = null;
			onFinish.Dispose();
			onFinish = null;
		}
	}
}
