using System.Collections.Generic;
using bralania.god.colosseo;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    public class ColosseoTests
    {
        private static ColosseoDynamicLogDTO Log(long time, string name, bool win)
        {
            return new ColosseoDynamicLogDTO { __logTime__ = time, __opponentName__ = name, __win__ = win, __rank__ = 5, __oldRank__ = 9 };
        }

        [Fact]
        public void RecordsNewerThanTheLastOpeningAreNew()
        {
            ColosseoRecordOwner owner = new ColosseoRecordOwner();
            GodSetup.Init(owner);
            owner.LastOpenTime = 150;
            ColosseoSOHandler handler = new ColosseoSOHandler();

            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_GetColosseoDynamicLog, new ColosseoDynamicLogListDTO { __dynamics__ = new List<ColosseoDynamicLogDTO> { Log(100, "old", false), Log(200, "new", true) } });

            Assert.True(owner.HasNewRecord());
            List<ColosseoRecord> records = owner.GetRecordList();
            Assert.Equal("new", records[0].Name);
            Assert.True(records[0].Win);
            Assert.Equal(9, records[1].OldRank);
            owner.LastOpenTime = 200;
            Assert.False(owner.HasNewRecord());
        }

        [Fact]
        public void AReplyWithoutALogKeepsTheRecords()
        {
            ColosseoRecordOwner owner = new ColosseoRecordOwner();
            GodSetup.Init(owner);
            ColosseoSOHandler handler = new ColosseoSOHandler();
            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_GetColosseoDynamicLog, new ColosseoDynamicLogListDTO { __dynamics__ = new List<ColosseoDynamicLogDTO> { Log(100, "old", false) } });

            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_GetColosseoDynamicLog, new ColosseoDynamicLogListDTO());

            Assert.Single(owner.GetRecordList());
        }

        [Fact]
        public void TheChallengeCooldownEndsWhenTheServerClearsIt()
        {
            Colosseo colosseo = new Colosseo();
            GodSetup.Init(colosseo);
            ColosseoSOHandler handler = new ColosseoSOHandler();
            colosseo.CDEndTime = bralania.god.basal.GodClock.GetServerTime() + 90000;
            Assert.True(colosseo.IsCDing());
            Assert.InRange(colosseo.GetCD(), 89, 90);

            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_SeckillCD, null);

            Assert.False(colosseo.IsCDing());
            Assert.Equal(0, colosseo.GetCD());
        }
    }
}
