// Compiles once bralania/god/shop and bralania/god/main are in the normal build of
// src/Game.csproj: define SHOP_IN_BUILD in Game.Tests.csproj then.
#if SHOP_IN_BUILD
using System.Collections.Generic;
using bralania.god.server;
using bralania.god.shop;
using dto;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// ShopSOHandler keeps a shop's goods, refreshes and close time from the shop info replies.
    /// </summary>
    public class ShopTests
    {
        public ShopTests()
        {
            ModuleReplies.EnsureGod();
        }

        static ShopInfoDTO Info(long closeSpace, List<ShopGoodsDTO> goods)
        {
            return new ShopInfoDTO { shopType = (int)ShopType.BLACK, refreshTimes = 2, closeSpace = closeSpace, everOpen = false,
                refreshCost = new ActionResultDTO(), goodsList = goods };
        }

        [Fact]
        public void ShopInfoReplyOpensTheShopUntilItCloses()
        {
            ShopOwner owner = ModuleReplies.Domain(new ShopOwner());
            var handler = ModuleReplies.Handler("bralania.god.shop.ShopSOHandler");
            var goods = new List<ShopGoodsDTO> { new ShopGoodsDTO { id = 5, itemID = 1043000001, state = 1, number = 3, buyAction = new ActionResultDTO() } };

            // A failed reply changes nothing.
            ModuleReplies.Reply(handler, ShopService.OPERATION_ID_GetShopInfo, Info(60000, goods), 1200);
            Assert.False(owner.IsOpen(ShopType.BLACK));

            ModuleReplies.Reply(handler, ShopService.OPERATION_ID_GetShopInfo, Info(60000, goods));
            Assert.True(owner.IsAppear(ShopType.BLACK));
            Assert.True(owner.IsOpen(ShopType.BLACK));
            Assert.Equal(2, owner.GetRefreshCount(ShopType.BLACK));
            Assert.Equal(5, owner.GetGoodsList(ShopType.BLACK)[0].IndexID);

            // Closed and emptied.
            ModuleReplies.Reply(handler, ShopService.OPERATION_ID_GetShopInfo, Info(0, null));
            Assert.False(owner.IsAppear(ShopType.BLACK));
            Assert.False(owner.IsOpen(ShopType.BLACK));
            Assert.Empty(owner.GetGoodsList(ShopType.BLACK));
        }
    }
}
#endif
