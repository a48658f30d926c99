using bralania.god.basal;

namespace bralania.god.shop
{
    /// <summary>
    /// What belongs to each shop type: the system that unlocks it and the view of that system.
    /// </summary>
    public static class ShopTypes
    {
        /// <summary>
        /// The shops of the exchange view, paid in the currency of their system.
        /// </summary>
        public static bool IsExchangeShopType(ShopType type)
        {
            return type == ShopType.COLOSSEO || type == ShopType.EXPEDITION || type == ShopType.UNION || type == ShopType.TOTEM;
        }

        public static GodFuncSys GetShopTypeSys(ShopType type)
        {
            switch (type)
            {
                case ShopType.COLOSSEO: return GodFuncSys.COLOSSEO;
                case ShopType.EXPEDITION: return GodFuncSys.EXPEDITION;
                case ShopType.UNION: return GodFuncSys.UNION;
                case ShopType.TOTEM: return GodFuncSys.TOTEM_SECRET;
                default: return GodFuncSys.SHOP;
            }
        }

        public static string GetShopTypeViewKey(ShopType type)
        {
            switch (type)
            {
                case ShopType.COLOSSEO: return ViewKeys.COLOSSEO_VIEW;
                case ShopType.EXPEDITION: return ViewKeys.EXPEDITION_VIEW;
                case ShopType.UNION: return ViewKeys.UNION_VIEW;
                case ShopType.TOTEM: return ViewKeys.TOTEMSECRET_VIEW;
                default: return ViewKeys.SHOP_VIEW;
            }
        }
    }
}
