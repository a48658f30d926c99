using System.Collections.Generic;

namespace bralania.god.shop
{
    /// <summary>
    /// What a shop's NPC says on one occasion, read from ShopNPCSayModelConfig.
    /// </summary>
    public class ShopNPCSayModel
    {
        /// <summary>
        /// The ShopType name, for example "BLACK".
        /// </summary>
        public string ShopType { get; set; }

        /// <summary>
        /// The ShopNPCSayType name, for example "ENTER_SHOP".
        /// </summary>
        public string SayType { get; set; }

        public List<string> SayList { get; set; }
    }
}
