/*
 * Carries the data for every battler event through a single class that implements one interface
 * per event kind. Each static factory fills in only the fields its event uses, and returns the
 * object typed as that event's interface, so handlers see just the matching view. Fields the
 * factory does not set keep their defaults (0, null or false). A few explicit interface methods
 * let handlers overwrite harm, damage, attack-time addition or the immunity flag before the raiser
 * reads them back.
 */
using System.Collections.Generic;
using bralania.god.battle.eventargs;
using bralania.god.skill;
using bralania.core;

namespace bralania.god.battle
{
    public class GodBattlerEventArgs : BattlerEventArgs, AddMPBattleNextArgs, AddMPRoundEndArgs,
        AddMPBySkillArgs, ReducedMPBySkillArgs, AddMPByBuffArgs, ReducedMPByBuffArgs,
        CureBySkillArgs, CureByBuffArgs, CuredArgs,WillUseSkillArgs , UseSkillArgs , UseSkillEndArgs ,
        SkillHitArgs, HurtBySkillArgs , WillHurtBySkillArgs, WillHurtByBuffArgs , HurtByBuffArgs ,
        DropAwardBySkillArgs , DropAwardByBuffArgs , BuffWillWorkArgs , BuffWorkArgs , BuffRemoveArgs , AfterCountDamageArgs
    {
        /// <summary>
        /// Each field backs one explicitly implemented interface property below, and any given
        /// factory assigns only a subset of them.
        /// </summary>
        private int oldMP = 0;
        private int addedMP = 0;
        private int reducedMP = 0;
        private int cure = 0;
        private int oldHP = 0;
        private BattleSkill skill = null;
        private HitType hitType;
        private SkillFirer firer = null;
        private FireBout bout = null;
        private int harm = 0;
        private int immHarm = 0;
        private InjuredType injuredType;
        private IList<DropAward> dropAwardList = null;
        private BattleBuff buff;
        private bool immBuff = false;
        private int damage;
        private int attackTimesAddition = 0;
        private int actionNum = 0;
        
        /// <summary>
        /// Private, so instances come only from the factories or from EMPTY.
        /// </summary>
        private GodBattlerEventArgs() :base(){}

        /// <summary>
        /// Hides the base EMPTY. It is typed as BattlerEventArgs and has every field at its
        /// default.
        /// </summary>
        public new readonly static BattlerEventArgs EMPTY = new GodBattlerEventArgs();

        /// <summary>
        /// The explicit implementations only expose these values through the matching interface
        /// types, never on the class itself.
        /// </summary>
        int _OldMP.OldMP { get { return oldMP; } }
        int _AddedMP.AddedMP { get { return addedMP; } }
        BattleSkill _Skill.Skill { get { return this.skill;} }
        BattleBuff _Buff.Buff { get { return buff; } }
        int _ReducedMP.ReducedMP { get { return reducedMP; } }
        int _Cure.Cure { get { return cure; } }
        int _OldHP.OldHP { get { return oldHP; } }
        SkillFirer _Firer.Firer { get { return firer; } }
        FireBout _Bout.Bout { get { return bout; } }
        int _Harm.Harm { get { return harm; } }
        HitType _HitType.HitType { get { return hitType; } }
        IList<DropAward> _DropAwardList.DropAwardList { get { return dropAwardList; } }
        int _ImmHarm.ImmHarm { get { return immHarm ; } }
        InjuredType _InjuredType.InjuredType { get { return injuredType; } }
        bool _ImmBuff.Immbuff { get { return immBuff; } }
        int _ActionNum.ActionNum { get { return actionNum; } }
        int _Damage.Damage { get { return damage; } }
        int _AttackTimesAddition.AttackTimesAddition { get { return attackTimesAddition; } }

        /// <summary>
        /// Replaces harm, immune harm and injured type together. For example,
        /// ForWillHurtBySkill(120, firer, bout) starts with Harm 120, and after ChangeHarm(80, 40,
        /// t) a handler reads Harm 80 and ImmHarm 40. The this. prefix is needed because the
        /// parameters shadow the fields.
        /// </summary>
        void WillHurtBySkillArgs.ChangeHarm(int newHarm , int immHarm , InjuredType injuredType)
        {
            this.harm = newHarm;
            this.immHarm = immHarm;
            this.injuredType = injuredType;
        }

        /// <summary>
        /// One-way switch: nothing here resets immBuff to false.
        /// </summary>
        void BuffWillWorkArgs.SetImmuneBuff()
        {
            this.immBuff = true;
        }

        /// <summary>
        /// Overwrites the damage value supplied by ForAfterCountDamage.
        /// </summary>
        void AfterCountDamageArgs.ChangeDamage(int newDamage)
        {
            this.damage = newDamage;
        }

        /// <summary>
        /// Starts at 0 and only changes when a WillUseSkillArgs handler calls this.
        /// </summary>
        void WillUseSkillArgs.ChangeAttackTimesAddition(int attackTimesAddition)
        {
            this.attackTimesAddition = attackTimesAddition;
        }

        /// <summary>
        /// This and ForAddMPBattleNext build identical objects and differ only in the interface
        /// type they return.
        /// </summary>
        public static AddMPRoundEndArgs ForAddMPRoundEnd(int addedMP , int oldMP)
        {
            return new GodBattlerEventArgs(){addedMP = addedMP , oldMP = oldMP};
        }

        public static AddMPBattleNextArgs ForAddMPBattleNext(int addedMP, int oldMP)
        {
            return new GodBattlerEventArgs(){addedMP = addedMP , oldMP = oldMP};
        }

        public static AddMPBySkillArgs ForAddMPBySkill(int addedMP , int oldMP , BattleSkill skill)
        {
            return new GodBattlerEventArgs(){addedMP = addedMP , oldMP = oldMP , skill = skill};
        }

        public static ReducedMPBySkillArgs ForReducedMPBySkill(int reducedMP , int oldMP , BattleSkill skill)
        {
            return new GodBattlerEventArgs(){reducedMP = reducedMP , oldMP = oldMP , skill = skill};
        }

        public static AddMPByBuffArgs ForAddMPByBuff(int addedMP , int oldMP , BattleBuff buff)
        {
            return new GodBattlerEventArgs(){addedMP = addedMP , oldMP = oldMP , buff = buff};
        }

        public static ReducedMPByBuffArgs ForReducedMPByBuff(int reducedMP, int oldMP, BattleBuff buff)
        {
            return new GodBattlerEventArgs(){reducedMP = reducedMP , oldMP = oldMP , buff = buff};
        }

        public static CuredArgs ForCured(int cure , int oldHP)
        {
            return new GodBattlerEventArgs(){cure = cure , oldHP = oldHP};
        }

        public static CureBySkillArgs ForCureBySkill(int cure , int oldHP , SkillFirer firer , FireBout bout)
        {
            return new GodBattlerEventArgs(){cure = cure , oldHP = oldHP , firer = firer , bout = bout};
        }

        public static CureByBuffArgs ForCureByBuff(int cure , int oldHP , BattleBuff buff)
        {
            return new GodBattlerEventArgs(){cure = cure , oldHP = oldHP , buff = buff};
        }

        /// <summary>
        /// Only the skill is set, so firer, bout and every numeric field stay at their defaults.
        /// </summary>
        public static WillUseSkillArgs ForWillUseSkill(BattleSkill skill)
        {
            return new GodBattlerEventArgs(){skill = skill};
        }

        /// <summary>
        /// actionNum is set only here, and every other factory leaves it at 0.
        /// </summary>
        public static UseSkillArgs ForUseSkill(SkillFirer firer, int actionNum)
        {
            return new GodBattlerEventArgs(){ firer = firer , actionNum = actionNum};
        }

        public static UseSkillEndArgs ForUseSkillEnd(SkillFirer firer)
        {
            return new GodBattlerEventArgs(){ firer = firer};
        }

        public static SkillHitArgs ForSkillHit(SkillFirer firer , FireBout bout)
        {
            return new GodBattlerEventArgs(){firer = firer , bout = bout};
        }

        /// <summary>
        /// Reads firer.Skill and bout.HitType, so both arguments must be non-null or a
        /// NullReferenceException is thrown. This is the only factory that sets hitType.
        /// </summary>
        public static WillHurtBySkillArgs ForWillHurtBySkill(int harm , SkillFirer firer , FireBout bout)
        {
            return new GodBattlerEventArgs(){firer = firer , bout = bout , harm = harm , skill = firer.Skill , hitType = bout.HitType};
        }

        public static HurtBySkillArgs ForHurtBySkill(int harm, int immHarm, InjuredType injuredType, int oldHP, SkillFirer firer, FireBout bout)
        {
            return new GodBattlerEventArgs() { harm = harm, immHarm = immHarm, oldHP = oldHP, firer = firer, bout = bout , injuredType = injuredType};
        }

        public static WillHurtByBuffArgs ForWillHurtByBuff(int harm, BattleBuff buff)
        {
            return new GodBattlerEventArgs(){harm = harm , buff = buff};
        }

        public static HurtByBuffArgs ForHurtByBuff(int harm, int oldHP, BattleBuff buff)
        {
            return new GodBattlerEventArgs(){harm = harm , oldHP = oldHP , buff = buff};
        }

        /// <summary>
        /// The list reference is stored as-is, so changes made to it later through the caller's
        /// reference show up in the args.
        /// </summary>
        public static DropAwardBySkillArgs ForDropAwardBySkill(IList<DropAward> dropAwardList ,SkillFirer firer , FireBout bout)
        {
            return new GodBattlerEventArgs(){dropAwardList = dropAwardList , firer = firer , bout = bout};
        }

        public static DropAwardByBuffArgs ForDropAwardByBuff(IList<DropAward> dropAwardList , BattleBuff buff)
        {
            return new GodBattlerEventArgs(){dropAwardList = dropAwardList , buff = buff};
        }

        public static BuffWillWorkArgs ForBuffWillWork(BattleBuff buff)
        {
            return new GodBattlerEventArgs(){buff = buff};
        }

        public static BuffWorkArgs ForBuffWork(BattleBuff buff)
        {
            return new GodBattlerEventArgs(){buff = buff};
        }

        public static BuffRemoveArgs ForBuffRemove(BattleBuff buff)
        {
            return new GodBattlerEventArgs(){buff = buff};
        }

        /// <summary>
        /// Needs a non-null firer for firer.Skill. The damage set here is the starting value that
        /// ChangeDamage can replace.
        /// </summary>
        public static AfterCountDamageArgs ForAfterCountDamage(SkillFirer firer, FireBout bout, int damage)
        {
            return new GodBattlerEventArgs(){firer = firer , skill = firer.Skill, bout = bout, damage = damage};
        }
    }
}
