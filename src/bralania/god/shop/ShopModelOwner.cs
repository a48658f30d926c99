/*
 * Parses ShopModelConfig once, on the first GetModel call, into a map keyed by shop type. Later
 * calls only look up that map.
 */
using System.Collections.Generic;
using bralania.god.basal;
using LitJson;

namespace bralania.god.shop
{
    /// <summary>
    /// The refresh rules of every shop type, read from ShopModelConfig on first use.
    /// </summary>
    public class ShopModelOwner
    {
        private Dictionary<ShopType, ShopModel> modelMap;

        public ShopModel GetModel(ShopType type)
        {
            if (this.modelMap == null)
            {
                this.modelMap = new Dictionary<ShopType, ShopModel>();
                ModelPackage<ShopModel> pack = JsonMapper.ToObject<ModelPackage<ShopModel>>(God.GetConfigText("ShopModelConfig"));
                foreach (ShopModel model in pack.ModelList)
                {
                    // Uses indexer assignment, so a shop type listed twice keeps its last model.
                    this.modelMap[model.GetShopType()] = model;
                }
            }
            // The indexer throws KeyNotFoundException for a type that the config lacks.
            return this.modelMap[type];
        }
    }
}
