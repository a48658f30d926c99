/*
 * Holds the trial view's single shared event set; the AppContext extension returns that same
 * instance for any context.
 */
using System;
using bralania.core;

/// <summary>
/// 试练界面相关事件
/// </summary>
public class TrialEvents {

    public static readonly TrialEvents INS = new TrialEvents();


    public readonly Event<EventArgs, object> onChangedTrialDomain = new Event<EventArgs, object>("ChangedTrialdomain");



}

public static class TrialEventsEx {

    public static TrialEvents GetTrialEvents(this AppContext context) {

        return TrialEvents.INS;
    }
}
