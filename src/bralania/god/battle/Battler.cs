/*
 * A disposable combatant that combines its stat values, its own battler events, and a listener for
 * battlefield events. Damage and healing go through Injured and Cured overloads that separate a
 * skill source (firer plus bout) from a buff source; MP changes are split the same way, with
 * separate round-end and next-battle MP gains. Acting and body removal each have a Can, Start and
 * End method. Buffs can be added, removed, cleared or searched, and hit and release hooks wrap
 * skill use.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.skill;

namespace bralania.god.battle
{
	public interface Battler : IDisposable
        , BasePObjectProvider
	    , BattlerValues
        , BattlerEvents
        , BattleEventListener<BattlefieldEventType, Battlefield, object>
        , PObjectProvider<BattlerPO>
    {
        int ID { get; }

        int SBattlerID { get; }

        string Name { get; }

        FighterType FighterType { get; }

        int PositionIndex { get; }

        Position Position { get; }

        int ItemID { get; }

        bool Live { get; }

        Camp Camp { get; }

        int Level { get; }

        IList<BattleSkill> SkillList { get; }

        int AttackTimesAddition { get; }

        bool SkillSelected { get; }

        bool UseSkill(int actionNum, BattleSkill skill = null, BattlerActionResult actionResult = null);

        int Injured(int harm, SkillFirer firer, FireBout bout);

        int Injured(int harm, BattleBuff buff);

        int Cured(int cure, SkillFirer firer, FireBout bout);

        int Cured(int cure, BattleBuff buff);

        /// <summary>
        /// Heals with no firer, bout or buff given as the source.
        /// </summary>
        int Cured(int cure);

        int AddMP(int value, SkillFirer firer);

        int AddMP(int value, BattleBuff buff);

        int AddMPRoundEnd(int value);

        int AddMPBattleNext(int value);

        int ReduceMP(int value, SkillFirer firer);

        int ReduceMP(int value, BattleBuff buff);

        bool CanAction();

        void StartAction();

        void EndAction();

        bool CanRemove();

        void StartRemove();

        void EndRemove();

        void AddBuff(BattleBuff buff);

        /// <summary>
        /// Removal takes a BattleBuffID, not the buff instance itself.
        /// </summary>
        void RemoveBuff(int battleBuffID);

        void ClearBuff();

        HitType BeforeHit(SkillFirer firer, FireBout bout);

        void AfterHit(SkillFirer firer, FireBout bout);

        void BeforeRelease(SkillFirer firer);

        void AfterRelease(SkillFirer firer);

        void ReleaseRassiveSkill();

        int AfterCountDamage(SkillFirer firer, FireBout bout, int damage);

        IList<BattleBuff> FindAllBuff(Predicate<BattleBuff> match);

        void SelectSkill(long skillID);
	}
}
