/*
 * Per-battler event access: fetch one event by BattlerEventType, or add and remove a listener
 * covering several types.
 */
using bralania.core;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者拥有的职能：事件们
    /// </summary>
	public interface BattlerEvents
	{
        Event<BattlerEventArgs,Battler> GetEvent(BattlerEventType type);

        void AddListener(BattleEventListener<BattlerEventType, Battler, BattlerEventArgs> listener);

        void RemoveListener(BattleEventListener<BattlerEventType, Battler, BattlerEventArgs> listener);
	}
}
