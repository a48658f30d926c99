/*
 * Models one combatant in a turn-based battle: it holds base stats, skills, buffs and drop awards,
 * and exposes them through several interfaces that the battlefield and skills call. Stat getters
 * add up the buff statuses from all active buffs on top of the base fields. Skill use, damage,
 * healing, MP changes and buff changes each dispatch a pair of events, a "will" event before the
 * change and a "done" event after it. Listeners on the "will" event, such as buffs and their
 * guardians, can rewrite the values. The battlefield drives round start, round end and battle end
 * through the handler map this class returns. Buffs act by registering as listeners on this
 * battler's events.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.skill;
using UnityEngine;
using Item = bralania.god.basal.Item;

namespace bralania.god.battle
{
    /// <summary>
    /// Subclasses supply skill choice through DoSelectSkill and can extend the round and battle
    /// hooks. The interface members are explicit implementations, so other code reaches them by
    /// casting, which is why the class itself goes through Self and casts.
    /// </summary>
    public abstract class GodBattler : IDisposable, BasePObjectProvider, BattlerValues, BattlerEvents, Battler,
        BattleEventListener<BattlefieldEventType, Battlefield, object>, PObjectProvider<BattlerPO>
    {
        internal int id;

        internal int sBattlerID;

        internal string name;

        internal int level;

        internal FighterType fighterType;

        internal int positionIndex;

        internal Position position;

        internal int itemID;

        internal Camp camp;

        internal FighterModel fighterModel;

        internal List<BattleSkill> skillList;

        internal List<DropAward> dropAwardList;

        internal Battlefield battlefield;

        /// <summary>
        /// Extra attack count for the skill now running. It is set from the WILL_USE_SKILL
        /// listeners in UseSkill and reset to 0 once that skill ends.
        /// </summary>
        internal int attackTimesAddition;

        /// <summary>
        /// Non-null only while UseSkill is running. GetStatusValues passes it to each buff's
        /// CheckValid, so whether a buff counts can depend on the skill being fired.
        /// </summary>
        private SkillFirer currFirer;

        /// <summary>
        /// Skill picked through SelectSkill. DoSelectSkill prefers it while MP covers its cost, and
        /// DoRoundEnd clears it, so a pick lasts at most one round.
        /// </summary>
        private BattleSkill selectedSkill;


        #region - event -

        /// <summary>
        /// One event per BattlerEventType, created when first asked for. Listeners stay attached to
        /// the same instance until Dispose.
        /// </summary>
        private Dictionary<BattlerEventType, Event<BattlerEventArgs, Battler>> eventMap =
            new Dictionary<BattlerEventType, Event<BattlerEventArgs, Battler>>();
        
        /// <summary>
        /// Built lazily by GetHandlerMap and then reused.
        /// </summary>
        private Dictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>> handlerMap;

        public GodBattler()
        {
        }

        /// <summary>
        /// Creates the event for a type on first request and stores it. Later calls for the same
        /// type return that same instance, so handlers added earlier still receive triggers.
        /// </summary>
        Event<BattlerEventArgs, Battler> BattlerEvents.GetEvent(BattlerEventType type)
        {
            if (eventMap.ContainsKey(type))
            {
                return eventMap[type];
            }

            var e = new Event<BattlerEventArgs, Battler>(type.GetName());
            eventMap[type] = e;
            return e;
        }

        void BattlerEvents.AddListener(BattleEventListener<BattlerEventType, Battler, BattlerEventArgs> listener)
        {
            // Subscribes each handler from the listener's map to this battler's event of the
            // matching type. Buffs and BuffGuardians join through this call in AddBuff.
            foreach (KeyValuePair<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> kv in
                listener.GetHandlerMap())
            {
                ((BattlerEvents) Self).GetEvent(kv.Key).Add(kv.Value);
            }
        }

        void BattlerEvents.RemoveListener(BattleEventListener<BattlerEventType, Battler, BattlerEventArgs> listener)
        {
            // Mirror of AddListener. It removes each handler by the delegate the listener's map
            // returns, so the map must give back the same handlers it gave when added.
            foreach (KeyValuePair<BattlerEventType, Action<EventInfo<BattlerEventArgs, Battler>>> kv in
                listener.GetHandlerMap())
            {
                ((BattlerEvents) Self).GetEvent(kv.Key).Remove(kv.Value);
            }
        }

        /// <summary>
        /// Lets the battlefield hook this battler into its round and battle lifecycle. The map is
        /// built once and cached, so repeated calls return the same delegates and removal can match
        /// them.
        /// </summary>
        IDictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>>
            BattleEventListener<BattlefieldEventType, Battlefield, object>.GetHandlerMap()
        {
            if (this.handlerMap != null)
            {
                return this.handlerMap;
            }

            this.handlerMap = new Dictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>>();

            handlerMap[BattlefieldEventType.ROUND_START] = e => { DoRoundStart(); };

            // The battler's round-end work runs on the battlefield's WILL_ROUND_END event.
            handlerMap[BattlefieldEventType.WILL_ROUND_END] = e => { DoRoundEnd(); };

            handlerMap[BattlefieldEventType.BATTLE_END] = e => { DoBattleEnd(); };

            return handlerMap;
        }

        #endregion

        #region - battler -

        int Battler.ID
        {
            get { return id; }
        }

        int Battler.SBattlerID
        {
            get { return sBattlerID; }
        }

        string Battler.Name
        {
            get { return name; }
        }

        int Battler.Level
        {
            get { return level; }
        }

        FighterType Battler.FighterType
        {
            get { return fighterType; }
        }

        int Battler.PositionIndex
        {
            get { return positionIndex; }
        }

        Position Battler.Position
        {
            get { return position; }
        }

        int Battler.ItemID
        {
            get { return itemID; }
        }

        /// <summary>
        /// Reads the raw HP field through BattlerValues. Any HP above zero counts as alive.
        /// </summary>
        bool Battler.Live
        {
            get { return ((BattlerValues) Self).HP > 0; }
        }

        Camp Battler.Camp
        {
            get { return camp; }
        }

        IList<BattleSkill> Battler.SkillList
        {
            get { return skillList; }
        }

        int Battler.AttackTimesAddition
        {
            get { return attackTimesAddition; }
        }

        bool Battler.SkillSelected
        {
            get { return selectedSkill != null; }
        }

        /// <summary>
        /// Returns false without spending MP or firing any event when no skill can be chosen or no
        /// target position is found. Otherwise it runs the full sequence and returns true.
        /// </summary>
        bool Battler.UseSkill(int actionNum, BattleSkill skill, BattlerActionResult actionResult)
        {
            // selected skill
            BattleSkill usedSkill = null;
            // A skill passed in explicitly, as ReleaseRassiveSkill does, skips the SILENCE check
            // and the MP check in DoSelectSkill.
            if (skill != null)
            {
                usedSkill = skill;
            }
            else
            {
                // out of control
                BuffStatusValue noControlValue = GetStatusValue(BuffStatusType.SILENCE);
                // While SILENCE is active, the battler always uses the first skill in its list,
                // whatever its MP.
                if ((bool) noControlValue)
                {
                    // With an empty skill list, there is no skill to use.
                    if (skillList.Count > 0)
                    {
                        usedSkill = skillList[0];
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // If there is no SILENCE, the choice goes to the overridable DoSelectSkill,
                    // which may fail when no skill fits the current MP.
                    if (!DoSelectSkill(out usedSkill))
                    {
                        return false;
                    }
                }
            }

            if (actionResult != null)
            {
                actionResult.UsedSkill = usedSkill;
            }

            SkillModel usedSkillModel = usedSkill.Model;
            // The target camp comes from the caster's camp and the skill's target setting. The
            // formation of that camp is then searched with the skill's scan mode, starting from
            // the caster's position.
            Camp targetCamp = Camps.GetTargetCamp(Self.Camp, usedSkillModel.Target);
            BattleFormation selfFormation = battlefield.GetCurrFormation(Self.Camp);
            BattleFormation targetFormation = battlefield.GetCurrFormation(targetCamp);
            Position targetPosition;
            if (!targetFormation.ScanTargetPosition(Self.Position, usedSkillModel.ScanMode, out targetPosition))
            {
                return false;
            }

            // WILL_USE_SKILL listeners can set the extra attack count. It is copied into the field
            // before Use so the skill sees it while building its bouts.
            WillUseSkillArgs willUseSkillArgs = GodBattlerEventArgs.ForWillUseSkill(usedSkill);
            DispatchEvent(BattlerEventType.WILL_USE_SKILL, willUseSkillArgs);
            attackTimesAddition = willUseSkillArgs.AttackTimesAddition;

            // currFirer must be set before Release and kept until the end. During that time every
            // stat read checks buff validity against this firer.
            currFirer = usedSkill.Use(this, targetPosition, selfFormation, targetFormation, battlefield);
            if (usedSkill.Passive)
            {
                // Passive skills apply their PASSIVE buff packs bout by bout before any MP cost or
                // release.
                foreach (FireBout bout in currFirer)
                {
                    bout.ApplyBuffPacks(BuffReleasePoint.PASSIVE);
                }
            }

            // cost mp only once
            Self.ReduceMP(usedSkillModel.CostMP, currFirer);

            DispatchEvent(BattlerEventType.USE_SKILL, GodBattlerEventArgs.ForUseSkill(currFirer, actionNum));

            // effect skill - firer.Release
            currFirer.Release();

            // get new mp
            Self.AddMP(usedSkillModel.AddMP, currFirer);

            DispatchEvent(BattlerEventType.USE_SKILL_END, GodBattlerEventArgs.ForUseSkillEnd(currFirer));

            // Clearing the firer and the extra attack count makes later stat reads and the next
            // skill start clean.
            currFirer = null;

            this.attackTimesAddition = 0;

            return true;
        }

        /// <summary>
        /// Returns the harm after WILL_HURT_BY_SKILL listeners have changed it, not the HP actually
        /// lost. For example, HP 50 and harm 80 return 80 and leave HP at 0.
        /// </summary>
        int Battler.Injured(int harm, SkillFirer firer, FireBout bout)
        {
            // Negative harm becomes 0, so this path never heals.
            harm = Mathf.Clamp(harm, 0, Int32.MaxValue);

            InjuredType injuredType = InjuredType.NORMAL;

            // Listeners can rewrite the harm and the injured type, and can report an immune
            // portion as ImmHarm, which is passed on in the HURT_BY_SKILL event.
            WillHurtBySkillArgs willHurtArgs = GodBattlerEventArgs.ForWillHurtBySkill(harm, firer, bout);
            DispatchEvent(BattlerEventType.WILL_HURT_BY_SKILL, willHurtArgs);
            harm = willHurtArgs.Harm;
            injuredType = willHurtArgs.InjuredType;

            var oldHP = HP;
            // Subtracts at most the current HP, so HP never goes below zero.
            HP -= Mathf.Clamp(harm, 0, HP);
            // lowestHP keeps the smallest HP reached through damage. TakeDropAwards uses it as the
            // threshold.
            SetLowestHP(Mathf.Min(((BattlerValues) Self).LowestHP, HP));
            
            int immHarm = willHurtArgs.ImmHarm;
            DispatchEvent(BattlerEventType.HURT_BY_SKILL,
                GodBattlerEventArgs.ForHurtBySkill(harm, immHarm, injuredType, oldHP, firer, bout));

            List<DropAward> awards;
            // A living battler releases awards down to its lowest HP. A dead one passes -1, which
            // releases every remaining award whose HP is at least -1.
            if (TakeDropAwards(out awards, Self.Live ? ((BattlerValues) Self).LowestHP : -1))
            {
                DispatchEvent(BattlerEventType.DROP_AWARD_BY_SKILL,
                    GodBattlerEventArgs.ForDropAwardBySkill(awards, firer, bout));
            }

            return harm;
        }

        /// <summary>
        /// Same flow as the skill overload, for damage from a buff. Here the harm is applied as
        /// clamped and no injured type is tracked.
        /// </summary>
        int Battler.Injured(int harm, BattleBuff buff)
        {
            harm = Mathf.Clamp(harm, 0, Int32.MaxValue);

            WillHurtByBuffArgs willHurtArgs = GodBattlerEventArgs.ForWillHurtByBuff(harm, buff);
            DispatchEvent(BattlerEventType.WILL_HURT_BY_BUFF, willHurtArgs);

            var oldHP = HP;
            HP -= Mathf.Clamp(harm, 0, HP);
            SetLowestHP(Mathf.Min(((BattlerValues) Self).LowestHP, HP));

            DispatchEvent(BattlerEventType.HURT_BY_BUFF,
                GodBattlerEventArgs.ForHurtByBuff(harm, oldHP, buff));

            List<DropAward> awards;
            if (TakeDropAwards(out awards, Self.Live ? ((BattlerValues) Self).LowestHP : -1))
            {
                DispatchEvent(BattlerEventType.DROP_AWARD_BY_BUFF,
                    GodBattlerEventArgs.ForDropAwardByBuff(awards, buff));
            }

            return harm;
        }

        /// <summary>
        /// The WILL_CURE_BY_SKILL event carries empty args, so its listeners cannot change the
        /// amount.
        /// </summary>
        int Battler.Cured(int cure, SkillFirer firer, FireBout bout)
        {
            DispatchEvent(BattlerEventType.WILL_CURE_BY_SKILL, GodBattlerEventArgs.EMPTY);

            var oldHP = ((BattlerValues) Self).HP;
            // The skill model adds a flat bonus, from CountDamageAdded, after the BeCure scaling
            // inside InnerCured.
            cure = InnerCured(cure, ((Skill) firer.Skill).Model.CountDamageAdded(firer.Skill));

            DispatchEvent(BattlerEventType.CURE_BY_SKILL,
                GodBattlerEventArgs.ForCureBySkill(cure, oldHP, firer, bout));

            return cure;
        }

        int Battler.Cured(int cure, BattleBuff buff)
        {
            DispatchEvent(BattlerEventType.WILL_CURE_BY_BUFF, GodBattlerEventArgs.EMPTY);

            var oldHP = ((BattlerValues) Self).HP;
            cure = InnerCured(cure);

            DispatchEvent(BattlerEventType.CURE_BY_BUFF, GodBattlerEventArgs.ForCureByBuff(cure, oldHP, buff));

            return cure;
        }

        /// <summary>
        /// Direct heal without BeCure scaling and without a "will" event. DoBattleEnd uses it for
        /// HPRevert. The amount is clamped to the room left below MaxHP, so a negative value heals
        /// nothing.
        /// </summary>
        int Battler.Cured(int cure)
        {
            var oldHP = ((BattlerValues) Self).HP;
            cure = Mathf.Clamp(cure, 0, ((BattlerValues) Self).MaxHP - ((BattlerValues) Self).HP);
            HP += cure;

            DispatchEvent(BattlerEventType.CURED, GodBattlerEventArgs.ForCured(cure, oldHP));

            return cure;
        }

        /// <summary>
        /// A dead battler or a zero value gains nothing. The result is the MP actually added.
        /// </summary>
        int Battler.AddMP(int value, SkillFirer firer)
        {
            if (!((Battler) Self).Live)
            {
                return 0;
            }

            if (value == 0)
            {
                return 0;
            }

            // The args are built before clamping, so the ADD_MP_BY_SKILL event carries the
            // requested value and the MP before the gain.
            var willAddMPBySkillArgs = GodBattlerEventArgs.ForAddMPBySkill(value, MP, firer.Skill);

            // Clamps to the room left, so MP stays within 0 to MaxMP and a negative value adds
            // nothing. For example, MaxMP 100, MP 90 and value 30 add 10.
            value = Mathf.Clamp(value, 0, ((BattlerValues) Self).MaxMP - ((BattlerValues) Self).MP);
            this.MP += value;

            DispatchEvent(BattlerEventType.ADD_MP_BY_SKILL, willAddMPBySkillArgs);

            return value;
        }

        int Battler.AddMP(int value, BattleBuff buff)
        {
            if (!((Battler) Self).Live)
            {
                return 0;
            }

            if (value == 0)
            {
                return 0;
            }

            var willAddMPByBuffArgs = GodBattlerEventArgs.ForAddMPByBuff(value, MP, buff);

            value = Mathf.Clamp(value, 0, ((BattlerValues) Self).MaxMP - ((BattlerValues) Self).MP);
            this.MP += value;

            DispatchEvent(BattlerEventType.ADD_MP_BY_BUFF, willAddMPByBuffArgs);

            return value;
        }

        /// <summary>
        /// Unlike AddMP, non-positive values are rejected up front. The event reports the real
        /// gain.
        /// </summary>
        int Battler.AddMPBattleNext(int value)
        {
            if (!((Battler) Self).Live)
            {
                return 0;
            }

            if (value <= 0)
            {
                return 0;
            }

            // Holds the MP before the gain, so MP - profit below is the amount actually added.
            var profit = MP;

            value = Mathf.Clamp(value, 0, ((BattlerValues) Self).MaxMP - ((BattlerValues) Self).MP);
            this.MP += value;

            // With MaxMP 100, MP 95 and value 20, MP becomes 100 and the event reports a gain of 5
            // from an old MP of 95.
            DispatchEvent(BattlerEventType.ADD_MP_BATTLE_NEXT,
                GodBattlerEventArgs.ForAddMPBattleNext(MP - profit, profit));

            return value;
        }

        /// <summary>
        /// Same rules as AddMPBattleNext. It is called from DoRoundEnd with MPRevertRound.
        /// </summary>
        int Battler.AddMPRoundEnd(int value)
        {
            if (!((Battler) Self).Live)
            {
                return 0;
            }

            if (value <= 0)
            {
                return 0;
            }

            var profit = MP;

            value = Mathf.Clamp(value, 0, ((BattlerValues) Self).MaxMP - ((BattlerValues) Self).MP);
            this.MP += value;

            DispatchEvent(BattlerEventType.ADD_MP_ROUND_END,
                GodBattlerEventArgs.ForAddMPRoundEnd(MP - profit, profit));

            return value;
        }

        /// <summary>
        /// Removes at most the current MP, so MP never goes negative. A negative value is clamped
        /// to 0.
        /// </summary>
        int Battler.ReduceMP(int value, SkillFirer firer)
        {
            if (!((Battler) Self).Live)
            {
                return 0;
            }

            if (value == 0)
            {
                return 0;
            }

            // Like AddMP, the event gets the requested value and the MP before the change, not the
            // clamped amount.
            var willReduceMPBySkillArgs = GodBattlerEventArgs.ForReducedMPBySkill(value, MP, firer.Skill);

            value = Mathf.Clamp(value, 0, ((BattlerValues) Self).MP);
            this.MP -= value;

            DispatchEvent(BattlerEventType.REDUCE_MP_BY_SKILL, willReduceMPBySkillArgs);

            return value;
        }

        int Battler.ReduceMP(int value, BattleBuff buff)
        {
            if (!((Battler) Self).Live)
            {
                return 0;
            }

            if (value == 0)
            {
                return 0;
            }

            var willReduceMPByBuffArgs = GodBattlerEventArgs.ForReducedMPByBuff(value, MP, buff);

            value = Mathf.Clamp(value, 0, ((BattlerValues) Self).MP);
            this.MP -= value;

            DispatchEvent(BattlerEventType.REDUCE_MP_BY_BUFF, willReduceMPByBuffArgs);

            return value;
        }

        bool Battler.CanAction()
        {
            // A NO_ACTION status from any valid buff stops this battler from acting.
            var noAction = (bool) GetStatusValue(BuffStatusType.NO_ACTION);
            return !noAction;
        }

        /// <summary>
        /// Being an explicit interface implementation, it cannot be overridden by subclasses.
        /// </summary>
        bool Battler.CanRemove()
        {
            return true;
        }

        void Battler.StartAction()
        {
            DispatchEvent(BattlerEventType.ACTION_START, GodBattlerEventArgs.EMPTY);
        }

        void Battler.EndAction()
        {
            DispatchEvent(BattlerEventType.ACTION_END, GodBattlerEventArgs.EMPTY);
        }

        /// <summary>
        /// REMOVE_START goes out while buffs are still attached, so their handlers still receive
        /// it. Only then are all buffs cleared.
        /// </summary>
        void Battler.StartRemove()
        {
            DispatchEvent(BattlerEventType.REMOVE_START, GodBattlerEventArgs.EMPTY);
            Self.ClearBuff();
        }

        void Battler.EndRemove()
        {
            DispatchEvent(BattlerEventType.REMOVE_END, GodBattlerEventArgs.EMPTY);
        }

        /// <summary>
        /// BEFORE_HIT packs are applied before the OCCOECATIO check. A pack applied here can
        /// therefore force an AVOID on this same hit.
        /// </summary>
        HitType Battler.BeforeHit(SkillFirer firer, FireBout bout)
        {
            DispatchEvent(BattlerEventType.WILL_SKILL_HIT, GodBattlerEventArgs.EMPTY);
            bout.ApplyBuffPacks(BuffReleasePoint.BEFORE_HIT);
            var occoecatio = (bool) GetStatusValue(BuffStatusType.OCCOECATIO);
            if (occoecatio)
            {
                return HitType.AVOID;
            }

            return bout.HitType;
        }

        /// <summary>
        /// The SKILL_HIT event goes out before AFTER_HIT packs apply, so its listeners see the
        /// state from before those packs.
        /// </summary>
        void Battler.AfterHit(SkillFirer firer, FireBout bout)
        {
            DispatchEvent(BattlerEventType.SKILL_HIT, GodBattlerEventArgs.ForSkillHit(firer, bout));
            bout.ApplyBuffPacks(BuffReleasePoint.AFTER_HIT);
        }

        void Battler.BeforeRelease(SkillFirer firer)
        {
            firer.ApplyBuffPacks(BuffReleasePoint.BEFORE_RELEASE);
        }

        void Battler.AfterRelease(SkillFirer firer)
        {
            firer.ApplyBuffPacks(BuffReleasePoint.AFTER_RELEASE);
        }

        /// <summary>
        /// BUFF_WILL_WORK listeners can mark the buff as immune. In that case it is never
        /// registered and no BUFF_WORK event goes out.
        /// </summary>
        void Battler.AddBuff(BattleBuff buff)
        {
            BuffWillWorkArgs willWorkArgs = GodBattlerEventArgs.ForBuffWillWork(buff);
            DispatchEvent(BattlerEventType.BUFF_WILL_WORK, willWorkArgs);
            bool immBuff = willWorkArgs.Immbuff;

            if (!immBuff)
            {
                // The guardian is registered before the buff and is stored under its own
                // BattleBuffID. That ID is the key RemoveBuff and ClearBuff use.
                BuffGuardian bg = BuffGuardian.Create(buff, this);
                ((BattlerEvents) Self).AddListener(bg);
                ((BattlerEvents) Self).AddListener(buff);
                buffGuardianMap[bg.BattleBuffID] = bg;
                DispatchEvent(BattlerEventType.BUFF_WORK, GodBattlerEventArgs.ForBuffWork(buff));
            }
        }

        /// <summary>
        /// An ID that is not in the map is ignored. Listeners are removed in the reverse order they
        /// were added.
        /// </summary>
        void Battler.RemoveBuff(int battleBuffID)
        {
            if (buffGuardianMap.ContainsKey(battleBuffID))
            {
                var bg = buffGuardianMap[battleBuffID];
                var buff = bg.Buff;
                ((BattlerEvents) Self).RemoveListener(buff);
                ((BattlerEvents) Self).RemoveListener(bg);
                buffGuardianMap.Remove(battleBuffID);
                bg.Dispose();
                // BUFF_REMOVE goes out after the guardian is disposed but before the buff is, so
                // handlers can still read the buff.
                DispatchEvent(BattlerEventType.BUFF_REMOVE, GodBattlerEventArgs.ForBuffRemove(buff));
                buff.Dispose();
            }
        }

        void Battler.ClearBuff()
        {
            // Copies the keys first, because RemoveBuff removes entries from the map being walked.
            // Changing a Dictionary during foreach throws.
            var buffIDList = new List<int>(buffGuardianMap.Keys);
            foreach (var buffID in buffIDList)
            {
                Self.RemoveBuff(buffID);
            }
        }

        /// <summary>
        /// Fires each passive skill once through the explicit-skill path of UseSkill, with action
        /// number 1 and no result object.
        /// </summary>
        void Battler.ReleaseRassiveSkill()
        {
            foreach (BattleSkill skill in Self.SkillList)
            {
                if (skill.Passive)
                {
                    Self.UseSkill(1, skill, null);
                }
            }
        }

        /// <summary>
        /// Lets AFTER_COUNT_DAMAGE listeners rewrite computed damage, then returns whatever value
        /// they left in the args.
        /// </summary>
        int Battler.AfterCountDamage(SkillFirer firer, FireBout bout, int damage)
        {
            AfterCountDamageArgs args = GodBattlerEventArgs.ForAfterCountDamage(firer, bout, damage);
            DispatchEvent(BattlerEventType.AFTER_COUNT_DAMAGE, args);
            var r = args.Damage;

            return r;
        }

        /// <summary>
        /// Tests buffs held through guardians, including ones that would fail CheckValid at this
        /// moment.
        /// </summary>
        IList<BattleBuff> Battler.FindAllBuff(Predicate<BattleBuff> match)
        {
            var valueList = new List<BattleBuff>();
            foreach (var bd in buffGuardianMap.Values)
            {
                if (match(bd.Buff))
                {
                    valueList.Add(bd.Buff);
                }
            }

            return valueList;
        }

        /// <summary>
        /// Matches by the ID seen through the Item interface. When no skill matches, the earlier
        /// selection stays.
        /// </summary>
        void Battler.SelectSkill(long skillID)
        {
            foreach (var skill in SkillList)
            {
                if (((Item) skill).ID == skillID)
                {
                    this.selectedSkill = skill;
                    return;
                }
            }
        }

        #endregion

        #region - battler value -

        internal int MaxMP;

        /// <summary>
        /// MP and HP are changed only through the clamped paths in this class, which keep them
        /// between 0 and their maximums.
        /// </summary>
        internal int MP;

        internal int MaxHP;

        internal int HP;

        internal int lowestHP;

        internal int Attack;

        internal int PhyDefend;

        internal int MagDefend;

        internal int AttackSpeed;

        internal int Crit;

        internal int CritDamage;

        internal int CritDamagePct;

        internal int Stab;

        internal int Decrit;

        internal int Hit;

        internal int Avoid;

        internal int Block;

        internal int Strike;

        internal int Cure;

        internal int BeCure;

        internal int DamageIncPct;

        internal int DamageRedPct;

        internal int DamageInc;

        internal int DamageRed;

        internal int HPRevert;

        internal int MPRevert;

        int BattlerValues.MaxMP
        {
            get { return this.MaxMP; }
        }

        int BattlerValues.MP
        {
            get { return this.MP; }
        }

        int BattlerValues.MaxHP
        {
            get { return this.MaxHP; }
        }

        int BattlerValues.HP
        {
            get { return this.HP; }
        }

        int BattlerValues.LowestHP
        {
            get { return lowestHP; }
        }

        /// <summary>
        /// Effective value = base * (1 + positive pct - negative pct) + positive flat - negative
        /// flat, truncated to int. If the percent statuses convert to 0.2 and 0.05 and the flat
        /// ones are 30 and 10, base 1000 gives 1000 * 1.15 + 30 - 10 = 1170.
        /// </summary>
        int BattlerValues.Attack
        {
            get
            {
                var pValue = (int) (GetStatusValue(BuffStatusType.P_ATTACK));
                var nValue = (int) (GetStatusValue(BuffStatusType.N_ATTACK));
                var pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_ATTACK_PCT)));
                var nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_ATTACK_PCT)));
                float temp = Attack * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        /// <summary>
        /// Same formula as Attack, using the physical defence statuses.
        /// </summary>
        int BattlerValues.PhyDefend
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_PHY_DEF));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_PHY_DEF));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_PHY_DEF_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_PHY_DEF_PCT)));
                float temp = PhyDefend * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.MagDefend
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_MAG_DEF));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_MAG_DEF));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_MAG_DEF_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_MAG_DEF_PCT)));
                float temp = MagDefend * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        /// <summary>
        /// Same formula as Attack, using the attack speed statuses.
        /// </summary>
        int BattlerValues.AttackSpeed
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_ATT_SPD));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_ATT_SPD));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_ATT_SPD_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_ATT_SPD_PCT)));
                float temp = AttackSpeed * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.Crit
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_CRIT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_CRIT));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_CRIT_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_CRIT_PCT)));
                float temp = Crit * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        /// <summary>
        /// Takes flat modifiers only. No percent statuses apply to this value or to CritDamagePct.
        /// </summary>
        int BattlerValues.CritDamage
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_CRIT_DAM));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_CRIT_DAM));
                float temp = CritDamage + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.CritDamagePct
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_CRIT_DAM_PCT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_CRIT_DAM_PCT));
                float temp = CritDamagePct + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.Decrit
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_DECRIT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_DECRIT));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_DECRIT_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_DECRIT_PCT)));
                float temp = Decrit * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.Hit
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_HIT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_HIT));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_HIT_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_HIT_PCT)));
                float temp = Hit * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.Avoid
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_AVOID));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_AVOID));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_AVOID_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_AVOID_PCT)));
                float temp = Avoid * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.Block
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_BLOCK));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_BLOCK));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_BLOCK_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_BLOCK_PCT)));
                float temp = Block * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.Strike
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_STRIKE));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_STRIKE));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_STRIKE_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_STRIKE_PCT)));
                float temp = Strike * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.Stab
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_STAB));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_STAB));
                float pPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.P_STAB_PCT)));
                float nPctV = BattleUtil.PCT2Float((int) (GetStatusValue(BuffStatusType.N_STAB_PCT)));
                float temp = Stab * (1 + pPctV - nPctV) + pValue - nValue;
                return (int) temp;
            }
        }

        /// <summary>
        /// Cure and BeCure also take flat modifiers only. InnerCured turns BeCure into a multiplier
        /// with PCT2Float.
        /// </summary>
        int BattlerValues.Cure
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_CURE));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_CURE));
                float temp = Cure + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.BeCure
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_BE_CURE));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_BE_CURE));
                float temp = BeCure + pValue - nValue;
                return (int) temp;
            }
        }

        /// <summary>
        /// The damage increase and reduction values, both percent and flat, add buff modifiers with
        /// no scaling. The result may be negative.
        /// </summary>
        int BattlerValues.DamageIncPct
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_DAM_INC_PCT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_DAM_INC_PCT));
                float temp = DamageIncPct + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.DamageRedPct
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_DAM_RED_PCT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_DAM_RED_PCT));
                float temp = DamageRedPct + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.DamageInc
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_DAM_INC));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_DAM_INC));
                float temp = DamageInc + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.DamageRed
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_DAM_RED));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_DAM_RED));
                float temp = DamageRed + pValue - nValue;
                return (int) temp;
            }
        }

        /// <summary>
        /// HPRevert and MPRevert are raw fields that buffs do not change. DoBattleEnd applies them.
        /// </summary>
        int BattlerValues.HPRevert
        {
            get { return this.HPRevert; }
        }

        int BattlerValues.MPRevert
        {
            get { return this.MPRevert; }
        }

        /// <summary>
        /// Uses the raw fields in float division, so a MaxMP of 0 gives NaN or infinity instead of
        /// throwing.
        /// </summary>
        float BattlerValues.MPRatio
        {
            get
            {
                float temp = ((float) MP) / MaxMP;
                return temp;
            }
        }

        float BattlerValues.HPRatio
        {
            get
            {
                float temp = ((float) HP) / MaxHP;
                return temp;
            }
        }

        /// <summary>
        /// The physical and magic damage modifiers below follow the same flat-only pattern,
        /// starting from the lower-case fields declared after them.
        /// </summary>
        int BattlerValues.PhyDamIncPct
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_PHY_DAM_INC_PCT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_PHY_DAM_INC_PCT));
                float temp = phyDamIncPct + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.MagDamIncPct
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_MAG_DAM_INC_PCT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_MAG_DAM_INC_PCT));
                float temp = magDamIncPct + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.PhyDamRedPct
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_PHY_DAM_RED_PCT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_PHY_DAM_RED_PCT));
                float temp = phyDamRedPct + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.MagDamRedPct
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_MAG_DAM_RED_PCT));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_MAG_DAM_RED_PCT));
                float temp = magDamRedPct + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.PhyDamInc
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_PHY_DAM_INC));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_PHY_DAM_INC));
                float temp = phyDamInc + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.MagDamInc
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_MAG_DAM_INC));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_MAG_DAM_INC));
                float temp = magDamInc + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.PhyDamRed
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_PHY_DAM_RED));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_PHY_DAM_RED));
                float temp = phyDamRed + pValue - nValue;
                return (int) temp;
            }
        }

        int BattlerValues.MagDamRed
        {
            get
            {
                int pValue = (int) (GetStatusValue(BuffStatusType.P_MAG_DAM_RED));
                int nValue = (int) (GetStatusValue(BuffStatusType.N_MAG_DAM_RED));
                float temp = magDamRed + pValue - nValue;
                return (int) temp;
            }
        }

        internal int phyDamIncPct;

        internal int magDamIncPct;

        internal int phyDamRedPct;

        internal int magDamRedPct;

        internal int phyDamInc;

        internal int magDamInc;

        internal int phyDamRed;

        internal int magDamRed;

        /// <summary>
        /// Amount of MP added in every DoRoundEnd.
        /// </summary>
        internal int MPRevertRound;

        int BattlerValues.MPRevertRound
        {
            get { return MPRevertRound; }
        }

        #endregion


        /// <summary>
        /// Call it at most once. The maps and lists are set to null here, so a second call or later
        /// use of this battler would find null collections.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Event listeners are detached first, so disposing skills and buffs afterwards
            // triggers nothing on this battler.
            foreach (Event<BattlerEventArgs, Battler> e in eventMap.Values)
            {
                e.RemoveAll();
            }

            eventMap.Clear();
            eventMap = null;

            fighterModel = null;

            foreach (BattleSkill skill in skillList)
            {
                skill.Dispose();
            }

            skillList.Clear();
            skillList = null;

            if (dropAwardList != null)
            {
                dropAwardList.Clear();
                dropAwardList = null;
            }

            // Each buff is disposed along with its guardian. Unlike RemoveBuff, this does not
            // unregister listeners or fire BUFF_REMOVE, because the events were already cleared.
            foreach (BuffGuardian b in buffGuardianMap.Values)
            {
                b.Buff.Dispose();
                b.Dispose();
            }

            buffGuardianMap.Clear();
            buffGuardianMap = null;

            // pops
            if (this.po != null)
            {
                this.po.Dispose();
                this.po = null;
            }
        }

        #region - PO -

        /// <summary>
        /// Created on first access through PObject and disposed with the battler.
        /// </summary>
        private BattlerPO po;

        BattlerPO PObjectProvider<BattlerPO>.PObject
        {
            get
            {
                if (po == null)
                {
                    po = new BattlerPO(this);
                }

                return po;
            }
        }

        /// <summary>
        /// Returns the same lazily created instance as the typed provider.
        /// </summary>
        PObject BasePObjectProvider.PObject
        {
            get { return ((PObjectProvider<BattlerPO>) this).PObject; }
        }

        #endregion

        /// <summary>
        /// Maps each guardian's BattleBuffID to its guardian. Every active buff is reached through
        /// this map, by stat lookups, FindAllBuff and removal alike.
        /// </summary>
        private Dictionary<int, BuffGuardian> buffGuardianMap = new Dictionary<int, BuffGuardian>();

        protected List<BattleSkill> SkillList
        {
            get { return skillList; }

            set { this.skillList = value; }
        }

        protected BattleSkill SelectedSkill
        {
            get { return selectedSkill; }
        }

        protected FighterModel FighterModel
        {
            get { return fighterModel; }
        }

        /// <summary>
        /// The battler seen as Battler, so its explicit members can be called from inside the
        /// class.
        /// </summary>
        protected Battler Self
        {
            get { return this; }
        }

        /// <summary>
        /// Scales the heal by BeCure, truncates it, adds addValue, then clamps to the missing HP.
        /// For example, with MaxHP 1000, HP 900, cure 200 and a BeCure multiplier of 1.1, 220 is
        /// clamped to 100.
        /// </summary>
        private int InnerCured(int cure, int addValue = 0)
        {
            // buff cure effect
            var cureEffect = BattleUtil.PCT2Float(((BattlerValues) Self).BeCure);
            cure = (int) (cure * cureEffect);

            cure += addValue;
            cure = Mathf.Clamp(cure, 0, ((BattlerValues) Self).MaxHP - ((BattlerValues) Self).HP);
            HP += cure;

            return cure;
        }

        /// <summary>
        /// Prefers the skill picked by SelectSkill when MP covers its cost. Otherwise it lets the
        /// fighter model choose from the full list for the current MP. Returns false when neither
        /// yields a skill.
        /// </summary>
        protected virtual bool DoSelectSkill(out BattleSkill result)
        {
            result = null;
            if (SelectedSkill != null && ((BattlerValues) Self).MP >= SelectedSkill.Model.CostMP)
            {
                result = SelectedSkill;
            }

            if (result == null)
            {
                result = FighterModel.SelectSkillInList(SkillList, ((BattlerValues) Self).MP);
            }

            return result != null;
        }

        protected Battlefield Battlefield
        {
            get { return this.battlefield; }
        }

        protected virtual void DoRoundStart()
        {
            DispatchEvent(BattlerEventType.ROUND_START, GodBattlerEventArgs.EMPTY);
        }

        /// <summary>
        /// Runs the ROUND_END handlers before restoring MP, then drops the round's skill choice.
        /// </summary>
        protected virtual void DoRoundEnd()
        {
            DispatchEvent(BattlerEventType.ROUND_END, GodBattlerEventArgs.EMPTY);

            Self.AddMPRoundEnd(MPRevertRound);

            this.selectedSkill = null;
        }

        /// <summary>
        /// Only living battlers recover between battles. Totems get MP but no HP back.
        /// </summary>
        protected virtual void DoBattleEnd()
        {
            if (Self.Live)
            {
                Self.AddMPBattleNext(((BattlerValues) Self).MPRevert);
                if (!Self.FighterType.Equals(FighterType.TOTEM))
                {
                    Self.Cured(((BattlerValues) Self).HPRevert);
                }
            }
        }

        /// <summary>
        /// Every battler event goes out through GetEvent, so an event is created when first
        /// dispatched even if it has no listeners yet.
        /// </summary>
        private void DispatchEvent(BattlerEventType lifecycle, BattlerEventArgs args)
        {
            ((BattlerEvents) Self).GetEvent(lifecycle).Trigger(this, args);
        }

        /// <summary>
        /// Takes awards from the front of the list while each one's HP threshold is at or above hp,
        /// and stops at the first that is not. Entries must be ordered from high to low threshold
        /// for later ones to be reached. With thresholds 800, 500, 200 and hp 450, the first two
        /// are taken and 200 stays.
        /// </summary>
        private bool TakeDropAwards(out List<DropAward> awards, int hp)
        {
            awards = null;

            if (dropAwardList == null)
            {
                return false;
            }

            var len = dropAwardList.Count;
            for (var i = 0; i < len; i++)
            {
                DropAward da = dropAwardList[i];
                if (da.HP >= hp)
                {
                    CommonUtil.AddToList(ref awards, da);
                }
                else
                {
                    break;
                }
            }

            if (awards != null)
            {
                // The taken awards are exactly the leading entries, so removing that many from
                // index 0 drops them and no award is paid twice.
                dropAwardList.RemoveRange(0, awards.Count);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts from the type's default value and adds the value of each valid buff that carries
        /// this status. Callers then cast the total to bool or int.
        /// </summary>
        private BuffStatusValue GetStatusValue(BuffStatusType type)
        {
            var values = GetStatusValues(type);
            BuffStatusValue r = type.DefaultValue;
            while (values.MoveNext())
            {
                r += values.Current;
            }

            values.Dispose();

            return r;
        }

        /// <summary>
        /// A buff counts only when it passes CheckValid for the current firer, which is null
        /// outside UseSkill, and carries the requested status.
        /// </summary>
        private IEnumerator<BuffStatusValue> GetStatusValues(BuffStatusType type)
        {
            foreach (var bg in buffGuardianMap.Values)
            {
                var buff = bg.Buff;
                if (buff.CheckValid(currFirer) && buff.HasStatus(type))
                {
                    yield return bg.Buff.GetStatusValue(type);
                }
            }
        }

        private void SetLowestHP(int value)
        {
            this.lowestHP = value;
        }
    }
}
