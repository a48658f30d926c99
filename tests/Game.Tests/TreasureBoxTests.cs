using System.Collections.Generic;
using bralania.god.server;
using bralania.god.treasurebox;
using dto;
using Xunit;

namespace Game.Tests
{
    public class TreasureBoxTests
    {
        static TreasureBoxDTO Box(TreasureBoxType type, long id, long freeSpace, int needTimes)
        {
            return new TreasureBoxDTO { boxType = (int)type, id = id, freeSpace = freeSpace, needTimes = needTimes, cost = new ActionResultDTO() };
        }

        [Fact]
        public void BoxInfoRepliesUpdateTheBoxesTheyNameAndKeepTheOthers()
        {
            var owner = new TreasureBoxOwner();
            GodSetup.Init(owner);
            var handler = new TreasureBoxSOHandler();
            GodSetup.Deliver(handler, TreasureBoxService.OPERATION_ID_GetTreasureBoxInfo, new TreasureBoxListDTO { boxList = new List<TreasureBoxDTO> {
                Box(TreasureBoxType.GOLD, 1, 0, 3), Box(TreasureBoxType.DIAMOND, 2, 60000, 5) } });
            TreasureBox gold = owner.GetBoxByType(TreasureBoxType.GOLD);
            Assert.Equal(3, gold.NeedTimes);

            GodSetup.Deliver(handler, TreasureBoxService.OPERATION_ID_GetTreasureBoxInfo, new TreasureBoxListDTO { boxList = new List<TreasureBoxDTO> {
                Box(TreasureBoxType.GOLD, 9, 30000, 2) } });

            Assert.Same(gold, owner.GetBoxByType(TreasureBoxType.GOLD));
            Assert.Equal(2, gold.NeedTimes);
            Assert.Equal(30000, gold.FreeSpace);
            Assert.Equal(5, owner.GetBoxByType(TreasureBoxType.DIAMOND).NeedTimes);
            Assert.False(owner.HasBox(TreasureBoxType.TEN_GOLD));
        }
    }
}
