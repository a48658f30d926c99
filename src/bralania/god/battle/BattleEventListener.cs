/*
 * A listener supplies a map from each event type to a handler that receives an EventInfo carrying
 * the args and the sender.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace bralania.god.battle
{
	public interface BattleEventListener<TEventType, TSender,TArgs> where TArgs : class
	{
        IDictionary<TEventType, Action<EventInfo<TArgs, TSender>>> GetHandlerMap();
    }
}
