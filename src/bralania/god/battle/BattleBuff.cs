/*
 * A disposable battle buff bound to a target battler and to the firer and bout that applied it. It
 * reacts to the target's battler events through its handler map, has validity and energy checks,
 * and exposes an OnFinish event.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.skill;
using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
	public interface BattleBuff : IDisposable
        , Item
	    , BattleEventListener<BattlerEventType, Battler, BattlerEventArgs>
        , Buff
    {
        int BattleBuffID { get; }

        bool Working { get; }

        Battler Target { get; }

        SkillFirer Firer { get; }

        FireBout Bout { get; }

        void Update();

	    bool CheckValid(SkillFirer firer = null);

	    bool CheckEnergy();

	    Event<object, BattleBuff> OnFinish { get; }
	}
}
