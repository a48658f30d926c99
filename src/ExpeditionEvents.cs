/*
 * Declares the expedition module's two events and one shared ExpeditionEvents instance. The
 * AppContext extension returns that same instance whatever context is passed, so every caller
 * triggers and listens on the same Event objects.
 */
using System;
using bralania.god.basal;
using bralania.god.common;
using bralania.core;

public class ExpeditionEvents
{
    /// <summary>
    /// 探险相关信息发生变动
    /// args:null
    /// sender:null
    /// </summary>
    public readonly Event<EventArgs, object> OnChangedExpeditionInfo = new Event<EventArgs, object>("ChangedExpeditionInfo");

    /// <summary>
    /// 有新的神秘层信息
    /// args:null
    /// sender:null
    /// </summary>
    public readonly Event<EventArgs, object> OnHasNewMystical = new Event<EventArgs, object>("HaveNewMystical");

    public ExpeditionEvents()
    {

    }

    public static readonly ExpeditionEvents INS = new ExpeditionEvents();
}

public static class ExpeditionEventsEx
{
    /// <summary>
    /// The context argument is not read.
    /// </summary>
    public static ExpeditionEvents GetExpeditionEvents(this AppContext context)
    {
        return ExpeditionEvents.INS;
    }
}
