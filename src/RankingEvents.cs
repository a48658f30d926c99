/*
 * Exposes three ranking events as process-wide statics reached through extension methods: any
 * AppContext yields the single RankingEvents instance, and from it each getter returns a shared
 * event object. Because the events live in static fields of the extension class, every caller
 * subscribes to and triggers the same objects, whatever context or instance it starts from.
 * RankingEventArgs carries the rank type for ranking-change notifications.
 */
using System;
using bralania.core;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;

internal class RankingEvents
{
    private RankingEvents()
    {
    }

    public static readonly RankingEvents INS = new RankingEvents();
}

internal static class RankingEventsEx
{
    private static bralania.core.Event<RankingEventArgs, Object> OnRankingChange = new Event<RankingEventArgs, object>("RankingChangeEvent");

    /// <summary>
    /// 限时排行榜发生改变的事件
    /// </summary>
    private static bralania.core.Event<Object, Object> OnLimitTimeRankChanged = new Event<object, object>("LimitTimeRankChanged");

    /// <summary>
    /// 限时排行榜倒计时结束事件
    /// </summary>
    private static bralania.core.Event<Object, Object> OnLimitTimeRankCountDownFinish = new Event<object, object>("LimitTimeRankCountDownFinish");

    /// <summary>
    /// The context argument is ignored, so every call returns the same instance.
    /// </summary>
    public static RankingEvents GetRankingEvents(this AppContext context)
    {
        return RankingEvents.INS;
    }
    
    public static Event<RankingEventArgs, Object> GetOnRankingChange(this RankingEvents self)
    {
        return OnRankingChange;
    }

    public static bralania.core.Event<Object, Object> GetOnLimitTimeRankChanged(this RankingEvents self)
    {
        return OnLimitTimeRankChanged;
    }

    public static bralania.core.Event<Object, Object> GetOnLimitTimeRankCountDownFinish(this RankingEvents self)
    {
        return OnLimitTimeRankCountDownFinish;
    }
}

class RankingEventArgs : EventArgs
{
    /// <summary>
    /// Private, so instances come only through Create.
    /// </summary>
    private RankingEventArgs(GodRankType type)
    {
        this.RankingType = type;
    }

    public static RankingEventArgs Create(GodRankType type)
    {
        return new RankingEventArgs(type);
    }

    public GodRankType RankingType { get; private set; }
}
