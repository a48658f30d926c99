/*
 * Holds the formation events in one static instance. The GetFormationEvents extension on
 * AppContext returns that instance, whatever context it is called on.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.formation;

namespace bralania.god.formation
{
    public class FormationEvents
    {
        /// <summary>
        /// Shared by every caller through GetFormationEvents.
        /// </summary>
        public static FormationEvents INS = new FormationEvents();
        public readonly Event<EventArgs, object> onFormationOwnerChanged = new Event<EventArgs, object>("FormationOwnerChanged");
        public readonly Event<EventArgs, object> onFormationCompleted = new Event<EventArgs, object>("FormationCompleted");
    }
}

public static class FormationEventsEX
{
    public static bralania.god.formation.FormationEvents GetFormationEvents(this bralania.core.AppContext context)
    {
        // The context argument is not read.
        return bralania.god.formation.FormationEvents.INS;
    }
}
