using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.package;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The package follows the goods alterations that replies carry (DTOHandler).
    /// </summary>
    public class PackageTests
    {
        const int PILL = 1037000001;

        static ItemModelOwner Models()
        {
            var models = new ItemModelOwner();
            models.AddModel(new GoodsModel { ItemID = PILL, Alias = "TEST_PILL", GoodsType = "EXP_PILL", Quality = "GREEN", OverlapNumber = 99 });
            return models;
        }

        static BaseDTO GoodsAlter(int current, int alter)
        {
            var body = new BaseDTO();
            body._goodsAlterList = new List<GoodsAlterDTO> { new GoodsAlterDTO { itemID = PILL, current = current, alter = alter } };
            return body;
        }

        [Fact]
        public void SellReplyLowersTheHeldAndShownCounts()
        {
            var goods = new GoodsOwner();
            var sell = new SellGoodsOwner();
            GodSetup.Init(Models(), goods, sell);

            GodSetup.Deliver(null, PackagesService.OPERATION_ID_BulkSaleGoods, GoodsAlter(10, 10));
            Assert.Equal(10, goods.GetGoodsNum(PILL));
            Assert.Single(goods.GetGoodsListByGoodsType(GoodsType.EXP_PILL));

            // 4 are picked for sale; the sell view shows what is left beside them.
            sell.SetSellGoods(new Goods { ItemID = PILL, Number = 4 });
            GodSetup.Deliver(null, PackagesService.OPERATION_ID_BulkSaleGoods, GoodsAlter(6, -4));
            Assert.Equal(6, goods.GetGoodsNum(PILL));
            Assert.Equal(2, sell.GetGoodsNum(PILL));

            // The last ones gone: the stack leaves the package and the sale.
            GodSetup.Deliver(null, PackagesService.OPERATION_ID_BulkSaleGoods, GoodsAlter(0, -6));
            Assert.False(goods.HasGoods(PILL));
            Assert.Empty(goods.GetGoodsListByGoodsType(GoodsType.EXP_PILL));
            Assert.False(sell.HasGoods(PILL));
        }
    }
}
