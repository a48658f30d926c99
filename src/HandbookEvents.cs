/*
 * Gives access to one shared handbook-owner-change event through extension methods on AppContext
 * and on a singleton HandbookEvents instance.
 */
using bralania.core;
using System;
public class HandbookEvents
{
    public HandbookEvents()
    {
    }
    public static readonly HandbookEvents INS = new HandbookEvents();
   
}
public static class HandbookEventsEX
{
    /// <summary>
    /// Static, so every HandbookEvents value returns the same event object.
    /// </summary>
    private static Event<EventArgs, object> OnHandBooKOwnerChange = new Event<EventArgs, object>("HandBookOwnerChange");

    public static HandbookEvents GetHandbookEvents(this AppContext context)
    {
        return HandbookEvents.INS;
    }

    public static Event<EventArgs, object> GetOnHandBookOwnerChange(this HandbookEvents self)
    {
        return OnHandBooKOwnerChange;
    }
}
