/*
 * Turns battlefield and battler events into an ordered sequence of motions. Each motion is
 * appended to a BattleReport and then handed straight to a BattleStage. Create subscribes one
 * recorder to the battlefield and to every battler in each formation's TotalBattlerList. The event
 * system then looks up handlers through the two GetHandlerMap implementations, each built on first
 * request and cached. Every handler builds one motion from the sender and its typed args and
 * passes it to ProcessMotion. EndPassage inserts PassageEndMotion markers that split the sequence
 * into passages at battle, wave, round and unique-skill boundaries.
 */
using System;
using System.Collections.Generic;

using bralania.core;
using bralania.god.basal;
using bralania.god.skill;

namespace bralania.god.battle
{
	using DTO = dto.BattlefieldDTO;

	/// <summary>
	/// Listens to two event families at once. Each interface gets its own explicitly implemented
	/// GetHandlerMap, so each map is reachable only through its interface type.
	/// </summary>
	public class BattleRecorder : IDisposable, BattleEventListener<BattlefieldEventType, Battlefield, object>, BattleEventListener<BattlerEventType, Battler, BattlerEventArgs>
	{
		/// <summary>
		/// Collects every motion in the order ProcessMotion receives it. Create builds it from the
		/// battlefield DTO.
		/// </summary>
		private BattleReport report;

		/// <summary>
		/// Private, so instances come only from Create, which sets report and stage and does the
		/// subscriptions.
		/// </summary>
		private BattleRecorder(){}

		public static BattleRecorder Create(Battlefield battlefield, DTO battlefieldDTO, battlestage.BattleStage stage)
		{
			BattleRecorder recorder = new BattleRecorder();
			recorder.report = new BattleReport(battlefieldDTO);
			// Only battlers already in TotalBattlerList at this moment are subscribed. Battlers
			// added to a formation later are not reached by this loop.
			battlefield.AddListener(recorder);
			foreach (BattleTeam team in battlefield)
			{
				foreach (BattleFormation form in team)
				{
					foreach (Battler battler in form.TotalBattlerList)
					{
						battler.AddListener(recorder);
					}
				}
			}
			// Handlers call stage.ProcessMotion, so stage must be assigned before any event is
			// delivered to the recorder.
			recorder.stage = stage;
			return recorder;
		}

		public void Dispose()
		{
		}

		private static Logger log = LogContext.GetLogger("BattleRecorder");

		#region BattleEventListener<BattlefieldEventType, Battlefield, object> members

		private battlestage.BattleStage stage;

		/// <summary>
		/// Cached so that repeated GetHandlerMap calls return the same dictionary instead of
		/// building the delegates again.
		/// </summary>
		private Dictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>> bttlefieldHandlerMap;

		System.Collections.Generic.IDictionary<
		BattlefieldEventType, System.Action <EventInfo<
		object, Battlefield>>> BattleEventListener<
		BattlefieldEventType, Battlefield,
		object>.GetHandlerMap ()
		{
			if (bttlefieldHandlerMap != null) return bttlefieldHandlerMap;

			Dictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>> aHandlerMap =
				new Dictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>>();
			aHandlerMap[BattlefieldEventType.BATTLE_CREATED] = delegate(EventInfo<object, Battlefield> e)
			{
				// The stage is set up from the DTO held by the report before the creation motion
				// is recorded. The creation motion is then closed into a passage of its own.
				stage.CreateBattle(report.BattlefieldDTO);
				
				BattleCreateMotion ma = BattleCreateMotion.Create();
				
				ProcessMotion(ma);
				EndPassage();
			};
			aHandlerMap[BattlefieldEventType.WHEEL_START] = delegate(EventInfo<object, Battlefield> e)
			{
				WheelStartMotion wsm = WheelStartMotion.Create();
				ProcessMotion(wsm);
			};
			aHandlerMap[BattlefieldEventType.WHEEL_END] = delegate(EventInfo<object, Battlefield> e)
			{
				// Passage ends on both sides isolate the wheel end motion. Whatever was recorded
				// since the last marker is closed first, then the wheel end gets its own passage.
				WheelEndMotion wem = WheelEndMotion.Create();
				EndPassage();
				ProcessMotion(wem);
				EndPassage();
			};
			aHandlerMap[BattlefieldEventType.ROUND_START] = delegate(EventInfo<object, Battlefield> e)
			{
				Battlefield aBattlefield = e.Sender;
				
				// The round number is read from the sender when the event fires, not stored by the
				// recorder.
				RoundStartMotion rsm = RoundStartMotion.Create(aBattlefield.Round);
				ProcessMotion(rsm);
			};
			aHandlerMap[BattlefieldEventType.ROUND_END] = delegate(EventInfo<object, Battlefield> e)
			{
				Battlefield aBattlefield = e.Sender;
			
				// IsBattleEnd is read as the round closes, so the motion receives the battle-end
				// flag as it stands at that moment.
				RoundEndMotion rem = RoundEndMotion.Create(aBattlefield.IsBattleEnd);
				
				ProcessMotion(rem);
				EndPassage();
			};
			aHandlerMap[BattlefieldEventType.BATTLE_START] = delegate(EventInfo<object, Battlefield> e)
			{
				Battlefield aBattlefield = e.Sender;
				
				BattleStartMotion bsm = BattleStartMotion.Create(aBattlefield.WaveIndex);
				ProcessMotion(bsm);
				EndPassage();
			};
			aHandlerMap[BattlefieldEventType.BATTLE_NEXT] = delegate(EventInfo<Object, Battlefield> e)
			{
				// 记录新的部队进入战场
				Battlefield aBattlefield = e.Sender;
				
				var teams = aBattlefield.LastActivatedTeamList;
				
				// Holds one camp per activated team, in list order. Duplicates are kept when
				// several teams share a camp.
				List<Camp> aSideList = new List<Camp>();
				bool aHasForSummonBossTip = false;
				
				foreach(BattleTeam aTeam in teams)
				{
					aSideList.Add(aTeam.Camp);
					
					if(aTeam.HasMonsterTeamModel())
					{
						// This is overwritten for each monster team, so the last monster team in
						// the list decides. For example, a monster team that shows the tip
						// followed by one that does not leaves the flag false.
						aHasForSummonBossTip = aTeam.IsShowBossTip(aBattlefield.WaveIndex);
					}
				}
				
				BattleNextMotion bnm = BattleNextMotion.Create(aSideList, aHasForSummonBossTip, aBattlefield.WaveIndex);
				// Same framing as WHEEL_END: close the current passage, record the wave change,
				// then close again.
				EndPassage();
				ProcessMotion(bnm);
				EndPassage();
			};
			aHandlerMap[BattlefieldEventType.BATTLE_FINISH] = delegate(EventInfo<object, Battlefield> e)
			{
				Battlefield aBattlefield = e.Sender;
				BattleMark mark = aBattlefield.Grade ();
				
				// The attacking camp is recorded as the winner whenever the grade counts as a win.
				// Every other grade is recorded as a win for the defending camp.
				BattleFinishMotion bfm = BattleFinishMotion.Create(BattleMarks.IsWin(mark) ? Camp.ATTACK : Camp.DEFEND);
				ProcessMotion(bfm);
				EndPassage();
			};

			aHandlerMap[BattlefieldEventType.BATTLE_END] = delegate(EventInfo<object, Battlefield> e)
			{
				BattleEndMotion bem = BattleEndMotion.Create();
				ProcessMotion(bem);

			EndPassage();
			};
			
			// Assigns and returns in one step, so the cache is set only after the map is fully
			// populated.
			return bttlefieldHandlerMap = aHandlerMap;
		}

		#endregion

		#region BattleEventListener<BattlerEventType, Battler, BattlerEventArgs> members

		/// <summary>
		/// Separate cache for the battler event map, filled on first request like the battlefield
		/// one.
		/// </summary>
		private Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> battlerHandlerMap;
		
		System.Collections.Generic.IDictionary<BattlerEventType,System.Action<EventInfo<BattlerEventArgs,Battler>>> BattleEventListener<BattlerEventType,Battler,BattlerEventArgs>.GetHandlerMap() 
		{
			if (battlerHandlerMap != null) return battlerHandlerMap;
			
			Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> aHandlerMap =
				new Dictionary<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>>();
			
			#region 加怒气与减怒气相关
			
			// cur is read from the battler when the handler runs, while old comes from the args,
			// so the motion gets both the before and after values. The last flag is true here and
			// false in ADD_MP_ROUND_END, which is the only difference between the two handlers.
			aHandlerMap[BattlerEventType.ADD_MP_BATTLE_NEXT] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				AddMPBattleNextArgs aArgs = e.GetArgs<AddMPBattleNextArgs>();
				
				int add = aArgs.AddedMP;
				int cur = aBattler.MP;
				int max = aBattler.MaxMP;
				int old = aArgs.OldMP;
				
				AlterMPMotion mtn = AlterMPMotion.Create(BattlerMark.Create(aBattler), add, cur, max, old, true, true);
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.ADD_MP_ROUND_END] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				AddMPRoundEndArgs aArgs = e.GetArgs<AddMPRoundEndArgs>();
				
				int add = aArgs.AddedMP;
				int cur = aBattler.MP;
				int max = aBattler.MaxMP;
				int old = aArgs.OldMP;
				
				AlterMPMotion mtn = AlterMPMotion.Create(BattlerMark.Create(aBattler), add, cur, max, old, true, false);
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.ADD_MP_BY_SKILL] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				AddMPBySkillArgs aArgs = e.GetArgs<AddMPBySkillArgs>();
				
				int added = aArgs.AddedMP;
				int cur = aBattler.MP;
				int max = aBattler.MaxMP;
				int old = aArgs.OldMP;
				
				SkillAlterMPMotion mtn = SkillAlterMPMotion.Create(BattlerMark.Create(aBattler), added, cur, max, old, true, false);
				
				ProcessMotion(mtn);
			};
			
			// Same shape as ADD_MP_BY_SKILL except the sixth argument is false. The reduced amount
			// goes in the same slot as the added amount.
			aHandlerMap[BattlerEventType.REDUCE_MP_BY_SKILL] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				ReducedMPBySkillArgs aArgs = e.GetArgs<ReducedMPBySkillArgs>();

				int reduced = aArgs.ReducedMP;
				int cur = aBattler.MP;
				int max = aBattler.MaxMP;
				int old = aArgs.OldMP;
				
				SkillAlterMPMotion mtn = SkillAlterMPMotion.Create(BattlerMark.Create(aBattler), reduced, cur, max, old, false, false);
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.ADD_MP_BY_BUFF] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				AddMPByBuffArgs aArgs = e.GetArgs<AddMPByBuffArgs>();
				BattleBuff aBuff = aArgs.Buff;
				
				int aAdded = aArgs.AddedMP;
				int cur = aBattler.MP;
				int max = aBattler.MaxMP;
				int old = aArgs.OldMP;
				
				// The buff mark pairs the buff with the battler carrying it. The last flag is true
				// here and false in REDUCE_MP_BY_BUFF.
				BuffAlterMPMotion mtn = BuffAlterMPMotion.Create(BuffMark.Create(aBuff, aBattler), BattlerMark.Create(aBattler), aAdded, cur, max, old, true);
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.REDUCE_MP_BY_BUFF] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				ReducedMPByBuffArgs aArgs = e.GetArgs<ReducedMPByBuffArgs>();
				BattleBuff aBuff = aArgs.Buff;
				
				int aReduced = aArgs.ReducedMP;
				int cur = aBattler.MP;
				int max = aBattler.MaxMP;
				int old = aArgs.OldMP;
				
				BuffAlterMPMotion mtn = BuffAlterMPMotion.Create(BuffMark.Create(aBuff, aBattler), BattlerMark.Create(aBattler), aReduced, cur, max, old, false);
				
				ProcessMotion(mtn);
			};
			
			#endregion
			
			#region 治疗相关
			
			aHandlerMap[BattlerEventType.CURED] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				CuredArgs aArgs = e.GetArgs<CuredArgs>();
				
				int cure = aArgs.Cure;
				int hp = aBattler.HP;
				int old = aArgs.OldHP;
				int max = aBattler.MaxHP;
				CuredMotion mtn = CuredMotion.Create(cure, BattlerMark.Create(aBattler), hp, max, old);
				
				ProcessMotion(mtn);
			};
			
			// Registered with an empty body, so this event is accepted but produces no motion and
			// no passage marker. The same holds for WILL_CURE_BY_BUFF and BUFF_WILL_WORK.
			aHandlerMap[BattlerEventType.WILL_CURE_BY_SKILL] = delegate(EventInfo<BattlerEventArgs, Battler> e){};
			
			aHandlerMap[BattlerEventType.CURE_BY_SKILL] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				CureBySkillArgs aArgs = e.GetArgs<CureBySkillArgs>();
				
				int aCure = aArgs.Cure;
				int aHP = aBattler.HP;
				int aOld = aArgs.OldHP;
				int aMax = aBattler.MaxHP;
				SkillFirer aSkillFirer = aArgs.Firer;
				FireBout aBout = aArgs.Bout;

				// The attack counters come from the bout, so a multi-hit skill records which hit,
				// out of how many, produced this cure.
				int aCurr = aBout.CurrAttackTimes;
				int aMaxx = aBout.MaxAttackTimes;
				
				Battler aReleaseUnit = aSkillFirer.Releaser;

				// The releaser is marked from the firer and the healed battler from the sender,
				// whose HP values are recorded.
				SkillCuredMotion mtn = SkillCuredMotion.Create(aSkillFirer.Skill.ID, aCure, BattlerMark.Create(aReleaseUnit), BattlerMark.Create(aBattler), aHP, aMax, aOld, aCurr, aMaxx);
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.WILL_CURE_BY_BUFF] = delegate(EventInfo<BattlerEventArgs, Battler> e){};
			
			aHandlerMap[BattlerEventType.CURE_BY_BUFF] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				CureByBuffArgs aArgs = e.GetArgs<CureByBuffArgs>();
				
				int cure = aArgs.Cure;
				int hp = aBattler.HP;
				int aOld = aArgs.OldHP;
				int max = aBattler.MaxHP;
				BattleBuff aBuff = aArgs.Buff;
				
				BuffCuredMotion mtn = BuffCuredMotion.Create(cure, BuffMark.Create(aBuff, aBattler), BattlerMark.Create(aBattler), hp, max, aOld);
				
				ProcessMotion(mtn);
			};
			#endregion

			#region buff相关

			aHandlerMap[BattlerEventType.BUFF_WILL_WORK] = delegate(EventInfo<BattlerEventArgs, Battler> e){};
			
			aHandlerMap[BattlerEventType.BUFF_WORK] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				BuffWorkArgs aArgs = e.GetArgs<BuffWorkArgs>();
				BuffWorkMotion mtn = BuffWorkMotion.Create(BuffMark.Create(aArgs.Buff, aBattler));
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.BUFF_REMOVE] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				// The removal handler reads the same BuffWorkArgs type as BUFF_WORK.
				BuffWorkArgs aArgs = e.GetArgs<BuffWorkArgs>();
				BuffRemoveMotion mtn = BuffRemoveMotion.Create(BuffMark.Create(aArgs.Buff, aBattler));
				
				ProcessMotion(mtn);
			};

			#endregion
			
			#region action相关
			
			aHandlerMap[BattlerEventType.ACTION_END] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				ActionEndMotion mtn = ActionEndMotion.Create(BattlerMark.Create(aBattler));
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.REMOVE_START] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				BattlerMark mark = BattlerMark.Create(e.Sender);
				RemoveStartMotion mtn = RemoveStartMotion.Create(mark);
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.REMOVE_END] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				BattlerMark mark = BattlerMark.Create(e.Sender);
				RemoveEndMotion mtn = RemoveEndMotion.Create(mark);

				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.ACTION_START] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				ActionStartMotion mtn = ActionStartMotion.Create(BattlerMark.Create(aBattler));
				
				ProcessMotion(mtn);
			};
			
			aHandlerMap[BattlerEventType.USE_SKILL] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				UseSkillArgs aArgs = e.GetArgs<UseSkillArgs>();
				
				SkillFirer aSkillFirer = aArgs.Firer;
				BattleSkill aSkill = aSkillFirer.Skill;
				Camp aTargetCamp = aSkillFirer.TargetCamp;
				Position aPosition = aSkillFirer.AimPosition;

				bool  aUniqueSkill = aSkill.Model.UniqueSkill;
				
				List<BattlerMark> aMarkList = new List<BattlerMark>();

				// Adds one mark per FireBout in the firer's enumeration order. A target hit by
				// several bouts appears several times.
				foreach (FireBout aBout in aSkillFirer)
				{
					aMarkList.Add(BattlerMark.Create(aBout.Target));
				}
				
				// For a unique skill, the preceding motions are closed first. USE_SKILL_END closes
				// again after SkillEndMotion, so everything in between forms its own passage.
				if (aUniqueSkill) EndPassage();
				
				SkillUseMotion aMotion = SkillUseMotion.Create(aSkill.ID, BattlerMark.Create(aBattler), aPosition, aMarkList, aArgs.ActionNum);
				
				ProcessMotion(aMotion);
			};
			
			aHandlerMap[BattlerEventType.USE_SKILL_END] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				UseSkillEndArgs aArgs = e.GetArgs<UseSkillEndArgs>();
				BattleSkill aSkill = aArgs.Firer.Skill;
				
				SkillEndMotion aMotion = SkillEndMotion.Create(aSkill.ID, BattlerMark.Create(aBattler));
				
				ProcessMotion(aMotion);
				if(aSkill.Model.UniqueSkill)
				{
					EndPassage();
				}
			};

			aHandlerMap[BattlerEventType.SKILL_HIT] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				SkillHitArgs aArgs = e.GetArgs<SkillHitArgs>();
				
				BattleSkill aSkill = aArgs.Firer.Skill;
				FireBout aBout = aArgs.Bout;
				Battler aOne = aBout.Target;
				HitType aHit = aBout.HitType;
				int aCurr = aBout.CurrAttackTimes;
				int aMaxx = aBout.MaxAttackTimes;
				
				// The sender is marked as the attacker and the bout target as the battler hit.
				SkillHitMotion aMotion = SkillHitMotion.Create(aSkill.ID, BattlerMark.Create(aBattler), BattlerMark.Create(aOne), aHit, aCurr, aMaxx);

				ProcessMotion(aMotion);
			};
			
			#endregion
			
			#region 伤害类

			aHandlerMap[BattlerEventType.HURT_BY_SKILL] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				HurtBySkillArgs aArgs = e.GetArgs<HurtBySkillArgs>();
				
				SkillFirer aSkillFirer = aArgs.Firer;
				
				FireBout aBout = aArgs.Bout;
				
				// Unlike SKILL_HIT, the releaser comes from the firer, and the sender is the
				// damaged battler whose HP values are recorded.
				BattlerMark aReleaseUnit = BattlerMark.Create(aSkillFirer.Releaser);
				BattlerMark aTarget = BattlerMark.Create(aBout.Target);
				
				long aSkillID = aSkillFirer.Skill.ID;
				int aHarm = aArgs.Harm;
			    // The damage and the immune portion are passed separately, together with the
			    // injury type from the args.
			    int aImmuneHarm = aArgs.ImmHarm;
				int aHp = aBattler.HP;
				int aOldHp = aArgs.OldHP;
				int aMaxHp = aBattler.MaxHP;
			
				HitType aHitType = aBout.HitType;
				int aCurr = aBout.CurrAttackTimes;
				int aMaxx = aBout.MaxAttackTimes;

				SkillHurtMotion aMotion = SkillHurtMotion.Create(aSkillID,
				                                                 aHarm, aImmuneHarm, aArgs.InjuredType, aReleaseUnit, aTarget, aHp, aMaxHp, aOldHp,
				                                                 aHitType, aCurr, aMaxx);

				ProcessMotion(aMotion);
			};
			
			aHandlerMap[BattlerEventType.HURT_BY_BUFF] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				Battler aBattler = e.Sender;
				HurtByBuffArgs aArgs = e.GetArgs<HurtByBuffArgs>();
				
				int aHarm = aArgs.Harm;
				int aHp = aBattler.HP;
				int aOldHp = aArgs.OldHP;
				int aMaxHp = aBattler.MaxHP;
				BattleBuff aBuff = aArgs.Buff;
				
				// The buff is marked against the damaged sender, which is also the battler whose
				// HP is recorded.
				BuffHurtMotion aMotion = BuffHurtMotion.Create(BuffMark.Create(aBuff, aBattler), aHarm, BattlerMark.Create(aBattler), aHp, aMaxHp, aOldHp);
				
				ProcessMotion(aMotion);
			};
			#endregion
			
			#region 掉物相关
			
			aHandlerMap[BattlerEventType.DROP_AWARD_BY_SKILL] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				DropAwardBySkillArgs aArgs = e.GetArgs<DropAwardBySkillArgs>();
				
				var aAwardList = aArgs.DropAwardList;
				var aSkillFirer = aArgs.Firer;
				
				var aReleaseUnit = BattlerMark.Create(aSkillFirer.Releaser);
				// The sender is marked as the battler the awards belong to. The hit type and
				// attack counters come from the bout.
				var mark = BattlerMark.Create(e.Sender);
				FireBout aBout = aArgs.Bout;

				DropAwardBySkillMotion aMotion = DropAwardBySkillMotion.Create(aAwardList, aReleaseUnit, mark, aSkillFirer.Skill.ID, aBout.HitType, aBout.CurrAttackTimes, aBout.MaxAttackTimes);
				
				ProcessMotion(aMotion);
			};
			
			aHandlerMap[BattlerEventType.DROP_AWARD_BY_BUFF] = delegate(EventInfo<BattlerEventArgs, Battler> e)
			{
				BattlerMark mark = BattlerMark.Create(e.Sender);
				
				DropAwardByBuffArgs aArgs = e.GetArgs<DropAwardByBuffArgs>();
				IList<DropAward> aAwardList = aArgs.DropAwardList;
				BuffMark aBuff = BuffMark.Create(aArgs.Buff, e.Sender);
				
				DropAwardByBuffMotion aMotion = DropAwardByBuffMotion.Create(aAwardList, mark, aBuff);
				
				ProcessMotion(aMotion);
			};
			
			

			#endregion
			
			return battlerHandlerMap = aHandlerMap;
		}
		
		#endregion
		#region methods

		/// <summary>
		/// Passage markers travel the same path as any other motion, so the report and the stage
		/// see them at the same positions.
		/// </summary>
		private void EndPassage()
		{
			this.ProcessMotion(PassageEndMotion.Create());
		}

		/// <summary>
		/// Each motion is appended to the report before the stage processes it. Both receive
		/// motions in the order the events arrived.
		/// </summary>
		private void ProcessMotion(BattleMotion motion)
		{
			this.report.PushMotion(motion);
			this.stage.ProcessMotion(motion);
		}

		#endregion
	}
}
