/*
 * Gives the activity view's change events one shared home: ActivityEvents has a single instance,
 * reached from an AppContext through GetActivityEvents, and its extension getters return static
 * Event objects held in ActivityEventsEx, so handlers added through any context land on the same
 * events.
 */
using System;
using bralania.core;

internal class ActivityEvents
{
    /// <summary>
    /// The private constructor leaves INS as the only instance.
    /// </summary>
    private ActivityEvents()
    {
    }

    public static readonly ActivityEvents INS = new ActivityEvents();
}

/// <summary>
/// Activity events: each owner of the activity view (sign-in, opening gift, funds, switches, pay
/// plan super sale) has its change event here.
/// </summary>
internal static class ActivityEventsEx
{
    private static Event<EventArgs, object> OnSignOwnerChange = new Event<EventArgs, object>("SignOwnerChange");

    private static Event<EventArgs, object> OnOpenGiftOwnerChange = new Event<EventArgs, object>("OpenGiftOwnerChange");

    /// <summary>
    /// Unlike the sign and opening gift events, these four take object arguments.
    /// </summary>
    private static Event<object, object> OnFundOwnerChanged = new Event<object, object>("FundOwnerChanged");

    private static Event<object, object> OnSwitchOwnerChanged = new Event<object, object>("SwitchOwnerChanged");

    private static Event<object, object> OnChangedPayPlanSuperSale = new Event<object, object>("ChangedPayPlanSuperSale");

    private static Event<object, object> OnChangedPayPlanSuperSaleCountDown = new Event<object, object>("ChangedPayPlanSuperSaleCountDown");

    /// <summary>
    /// The context is not read; every context gets the same INS.
    /// </summary>
    public static ActivityEvents GetActivityEvents(this AppContext context)
    {
        return ActivityEvents.INS;
    }

    /// <summary>
    /// self is not read, so each getter returns its static event for any instance, even a null one.
    /// </summary>
    public static Event<EventArgs, object> GetOnSignOwnerChange(this ActivityEvents self)
    {
        return OnSignOwnerChange;
    }

    public static Event<EventArgs, object> GetOnOpenGiftOwnerChange(this ActivityEvents self)
    {
        return OnOpenGiftOwnerChange;
    }

    public static Event<object, object> GetOnFundOwnerChanged(this ActivityEvents self)
    {
        return OnFundOwnerChanged;
    }

    public static Event<object, object> GetOnSwitchOwnerChanged(this ActivityEvents self)
    {
        return OnSwitchOwnerChanged;
    }

    public static Event<object, object> GetOnChangedPayPlanSuperSale(this ActivityEvents self)
    {
        return OnChangedPayPlanSuperSale;
    }

    public static Event<object, object> GetOnChangedPayPlanSuperSaleCountDown(this ActivityEvents self)
    {
        return OnChangedPayPlanSuperSaleCountDown;
    }
}
