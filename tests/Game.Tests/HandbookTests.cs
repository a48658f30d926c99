/*
 * Feeds a handbook info reply through HandbookSOHandler into a HandBookOwner and checks which
 * items the owner counts as collected. The reply's two collect lists share one item.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.handbook;
using bralania.god.package;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    public class HandbookTests
    {
        [Fact]
        public void TheHandbookCountsEachCollectedItemOnce()
        {
            var models = new ItemModelOwner();
            models.AddModel(new GoodsModel { ItemID = 1037000001, Alias = "TEST_A", GoodsType = "EXP_PILL", Quality = "GREEN", OverlapNumber = 99 });
            models.AddModel(new GoodsModel { ItemID = 1037000002, Alias = "TEST_B", GoodsType = "EXP_PILL", Quality = "GREEN", OverlapNumber = 99 });
            var owner = new HandBookOwner();
            GodSetup.Init(models, owner);

            // Item 1037000001 is in both lists and 1037000002 only in the first, so two distinct
            // items were collected.
            GodSetup.Deliver(new HandbookSOHandler(), HandBookService.OPERATION_ID_GetHandBookInfO, new HandBookDTO { collectList = new List<HandBookCollectDTO> {
                new HandBookCollectDTO { itemIDList = new List<int> { 1037000001, 1037000002 } },
                new HandBookCollectDTO { itemIDList = new List<int> { 1037000001 } } } });

            Assert.True(owner.CheckHadGeted(1037000002));
            Assert.False(owner.CheckHadGeted(1037000003));
            // Three ids appear across the lists but the expected count is 2, so a repeated item is
            // not counted again.
            Assert.Equal(2, owner.HadGetedEquipNum());
        }
    }
}
