using System;
using bralania.god.basal;

namespace bralania.god.shop
{
    /// <summary>
    /// Reads an event's args as the type its handler knows and looks up the guide step they name.
    /// </summary>
    public static class GodArgs
    {
        public static GuideStep Using<T>(object args, Func<T, GuideStep> func)
        {
            return func((T)args);
        }
    }
}
