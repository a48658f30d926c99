/*
 * Battlefield event access: fetch one event by type, or add and remove a listener whose handler
 * map covers several types. Also exposes the last activated teams and a force-finish flag.
 */
using System.Collections.Generic;
using bralania.core;

namespace bralania.god.battle
{
    /// <summary>
    /// 战场事件们
    /// </summary>
    public interface BattlefieldEvents
    {
        Event<object,Battlefield> GetEvent(BattlefieldEventType type);

        void AddListener(BattleEventListener<BattlefieldEventType, Battlefield, object> listener);

        void RemoveListener(BattleEventListener<BattlefieldEventType, Battlefield, object> listener);

        IList<BattleTeam> LastActivatedTeamList { get; }

        bool ForceFinish { get; }
    }
}
