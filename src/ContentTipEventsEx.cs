/*
 * Returns the single shared ContentTipEvents instance for any context.
 */
using bralania.core;
using bralania.god.contentTip;

public static class ContentTipEventsEx
{
    public static ContentTipEvents GetContentTipEvents(this AppContext context)
    {
        return ContentTipEvents.INS;
    }
}
