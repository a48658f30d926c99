/*
 * View layers with spaced-out values: BASE 100, PANEL 200, then BOX, GUIDE and TOOLTIP above
 * 20000.
 */
namespace bralania.god.basal
{
    public enum ViewType
    {
        BASE = 100,

        PANEL = 200,

        BOX = 200 * 100 + 1000,//21000

        GUIDE = 200 * 100 + 8000,//28000

        TOOLTIP = 200 * 100 + 10000,//30000
    }
}
