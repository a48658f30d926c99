/*
 * Collects the union-related events in a single shared instance. Each event is a field created
 * once with its own string name. Handlers are added to and triggered on these fields. The
 * extension method makes the shared instance reachable from the app context in the same way as the
 * other event groups.
 */
using System;

using bralania.core;
using bralania.god.basal;
using bralania.god.player;
using bralania.god.server;

public class UnionEvents
{
    /// <summary>
    /// The only instance. All readers share these event fields, so handlers added anywhere are seen
    /// everywhere.
    /// </summary>
    public readonly static UnionEvents INS = new UnionEvents();
    public readonly Event<EventArgs, object> onChangedUnionInfoDomain = new Event<EventArgs, object>("ChangedUnionInfoDomain");
    public readonly Event<EventArgs, object> onCreateUnionSucc = new Event<EventArgs, object>("CreateUnionSucc");
    public readonly Event<EventArgs, object> onRefreshUnionApplicantList = new Event<EventArgs, object>("RefreshUnionApplicantList");
    public readonly Event<EventArgs, object> onBuildTip = new Event<EventArgs, object>("BuildTip");
    public readonly Event<EventArgs, object> onChangedUnionState = new Event<EventArgs, object>("ChangedUnionState");
    public readonly Event<EventArgs, object> onFinishCountDown = new Event<EventArgs, object>("FinishCountDown");

    public readonly Event<EventArgs, object> onUnionWarChanged = new Event<EventArgs, object>("UnionWarChanged");
    public readonly Event<EventArgs, object> onUnionWarCastleChanged = new Event<EventArgs, object>("UnionWarCastleChanged");
}
public static class UnionEventsEx
{
    /// <summary>
    /// The context argument is not used. Every context returns the same shared instance.
    /// </summary>
    public static UnionEvents GetUnionEvents(this AppContext context)
    {
        return UnionEvents.INS;
    }
}
