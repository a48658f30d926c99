/*
 * Drives the colosseum client by handing server replies to ColosseoSOHandler through
 * GodSetup.Deliver. Battle settlement is delivered with no handler. The tests then check the
 * owners that GodSetup.Init put in the God context: the record log and its new flag, the challenge
 * cooldown, ranks and opponents, the rank-change event with its award, and the lucky-rank lists.
 * The last two tests start the whole game through MainTests and tick EngineLoop until a view
 * reports OPENED. They click NGUI objects found by hierarchy path, so they depend on prefab object
 * names. Listeners are removed and the game is stopped in finally blocks, because God's state is
 * shared by every test.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.colosseo;
using bralania.god.contentTip;
using bralania.god.main;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ColosseoTests
    {
        /// <summary>
        /// Every entry has rank 5 and old rank 9; only the time, opponent name and outcome vary.
        /// </summary>
        private static ColosseoDynamicLogDTO Log(long time, string name, bool win)
        {
            return new ColosseoDynamicLogDTO { __logTime__ = time, __opponentName__ = name, __win__ = win, __rank__ = 5, __oldRank__ = 9 };
        }

        [Fact]
        public void RecordsNewerThanTheLastOpeningAreNew()
        {
            ColosseoRecordOwner owner = new ColosseoRecordOwner();
            GodSetup.Init(owner);
            // LastOpenTime 150 lies between the two log times, so only the entry at 200 counts as
            // new.
            owner.LastOpenTime = 150;
            ColosseoSOHandler handler = new ColosseoSOHandler();

            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_GetColosseoDynamicLog, new ColosseoDynamicLogListDTO { __dynamics__ = new List<ColosseoDynamicLogDTO> { Log(100, "old", false), Log(200, "new", true) } });

            Assert.True(owner.HasNewRecord());
            List<ColosseoRecord> records = owner.GetRecordList();
            // The newer entry comes first in the record list, and the older one second, with
            // OldRank 9 taken from Log.
            Assert.Equal("new", records[0].Name);
            Assert.True(records[0].Win);
            Assert.Equal(9, records[1].OldRank);
            // Once LastOpenTime equals the newest time, 200, no record is newer than it, so equal
            // times do not count as new.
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

            // This reply leaves the dynamics list unset, and the record received earlier must stay
            // in place rather than being cleared.
            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_GetColosseoDynamicLog, new ColosseoDynamicLogListDTO());

            Assert.Single(owner.GetRecordList());
        }

        [Fact]
        public void TheChallengeCooldownEndsWhenTheServerClearsIt()
        {
            Colosseo colosseo = new Colosseo();
            GodSetup.Init(colosseo);
            ColosseoSOHandler handler = new ColosseoSOHandler();
            // The cooldown ends 90000 ms after server time. GetCD reports whole seconds, so it
            // reads 90, or 89 once a few milliseconds have passed.
            colosseo.CDEndTime = bralania.god.basal.GodClock.GetServerTime() + 90000;
            Assert.True(colosseo.IsCDing());
            Assert.InRange(colosseo.GetCD(), 89, 90);

            // The seckill reply has no body, so the operation alone must end the cooldown.
            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_SeckillCD, null);

            Assert.False(colosseo.IsCDing());
            Assert.Equal(0, colosseo.GetCD());
        }
        private static ColosseoOpponentDTO Opponent(long id, string name, int rank)
        {
            // playerID is derived as id minus 6000, so opponent 6001 gets player id 1.
            return new ColosseoOpponentDTO { id = id, playerID = id - 6000, name = name, rank = rank };
        }

        [Fact]
        public void EnterSetsTheRanksAndOpponentsAndAChangeReplacesOnlyTheOpponents()
        {
            Colosseo colosseo = new Colosseo();
            GodSetup.Init(colosseo);
            ColosseoSOHandler handler = new ColosseoSOHandler();

            // The Enter reply sets own rank 8, best rank 6 and two opponents, which keep the order
            // given.
            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_Enter, new ColosseoPlayerDTO { rank = 8, highestRank = 6, opponentList = new ColosseoOpponentListDTO {
                opponentList = new List<ColosseoOpponentDTO> { Opponent(6001, "王者", 3), Opponent(6002, "剑圣", 5) } } });
            Assert.Equal(8, colosseo.MyRank);
            Assert.Equal(6, colosseo.HighRank);
            Assert.False(colosseo.IsCDing());
            Assert.Equal(new[] { "王者", "剑圣" }, colosseo.GetPlayerList().ConvertAll(p => p.Name).ToArray());

            // The refresh reply holds only opponents. It replaces the list with the single 6004
            // entry and leaves MyRank at 8.
            GodSetup.Deliver(handler, ColosseoService.OPERATION_ID_RefreshOpponent, new ColosseoOpponentListDTO { opponentList = new List<ColosseoOpponentDTO> { Opponent(6004, "霸主", 2) } });
            Assert.Equal(6004, Assert.Single(colosseo.GetPlayerList()).ID);
            Assert.Equal(8, colosseo.MyRank);
        }

        [Fact]
        public void AWonChallengesRankAlterAnnouncesTheNewBestRankWithItsAward()
        {
            ItemModelOwner models = new ItemModelOwner();
            // The diamond item must be in ItemModelOwner so the award in the rank alter can
            // resolve its model.
            models.AddModel(new ResourceModelImpl { ItemID = (int)ResourcesType.DIAMOND, Alias = "DIAMOND", Name = "钻石" });
            GodSetup.Init(models);
            ColosseoRankChangeEvent change = null;
            Action<EventInfo<ColosseoRankChangeEvent, object>> onChange = e => change = e.Args;
            // Listens on the colosseum rank-change event; the finally block removes the listener
            // so it does not outlive this test.
            ColosseoEventsEx.GetOnColosseoRankChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Add(onChange);
            try
            {
                // The settle goes to no SO handler; the colosseum rank alter inside the battle
                // result raises the change. The new best rank of 5 is better than the old best of
                // 8, so HighRank is expected to be true.
                GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, new BattleResultDTO { winCamp = 1, battleType = 4, _colosseoRankAlter = new ColosseoRankAlertDTO {
                    rank = 5, hightestRank = 5, oldHightestRank = 8, awardList = new AwardListDTO { awardList = new List<AwardDTO> { new AwardDTO { itemID = (int)ResourcesType.DIAMOND, number = 40 } } } } });
            }
            finally
            {
                ColosseoEventsEx.GetOnColosseoRankChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Remove(onChange);
            }

            Assert.True(change.HighRank);
            Assert.Equal(8, change.OldHighestRank);
            Assert.Equal(5, change.HighestRank);
            // The award's item id resolves to the DIAMOND model's alias.
            Assert.Equal("DIAMOND", Assert.Single(change.AwardPack.GetAwardList()).Alias);
        }

        [Fact]
        public void TheLuckyRankReplyFillsTheNowAndTheLastList()
        {
            ColosseoRankInfo info = new ColosseoRankInfo();
            // Only an empty item model owner and the rank info are put in the context.
            GodSetup.Init(new ItemModelOwner(), info);

            GodSetup.Deliver(new ColosseoSOHandler(), ColosseoService.OPERATION_ID_GetLuckyRank, new LuckyGuyRankDTO {
                luckyGuyList = new List<LuckyGuyDTO> { new LuckyGuyDTO { rank = 3, name = "剑圣" }, new LuckyGuyDTO { rank = 7, name = "游侠" } },
                lastLuckyGuyList = new List<LuckyGuyDTO> { new LuckyGuyDTO { rank = 5, name = "王者" } } });

            // Both lists keep the reply's order; the last list holds just the one entry, with rank
            // 5.
            Assert.Equal(new[] { "剑圣", "游侠" }, info.GetNowLuckyPlayerList().ConvertAll(p => p.Name).ToArray());
            Assert.Equal(5, Assert.Single(info.GetLastLuckyPlayerList()).Rank);
        }

        [Fact]
        public void TheRulePanelsButtonClosesItAndOpenedRecordsPutOutTheirRedPoint()
        {
            MainTests.StartGame();
            try
            {
                GodClock.ServerStartTime = 1796000000000;
                bool tip = false;
                // Tracks only the colosseum tip's IsShow and ignores every other tip type.
                ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Add(e => { if (e.Args.Type == ContentTipType.COLOSSEO) tip = e.Args.IsShow; });
                GodSetup.Deliver(new ColosseoSOHandler(), ColosseoService.OPERATION_ID_GetColosseoDynamicLog, new ColosseoDynamicLogListDTO {
                    dynamics = new List<ColosseoDynamicLogDTO> { Log(1795000000000, "剑圣", false) } });
                // A newly received record turns the colosseum red point on.
                Assert.True(tip);
                God.ViewManager.OpenView(ViewKeys.COLOSSEO_RECORD_VIEW);
                // Ticks in 0.1 s steps, at most 100 frames, until the record view is OPENED;
                // opening it must turn the red point off.
                for (int frame = 0; frame < 100 && God.ViewManager.GetView(ViewKeys.COLOSSEO_RECORD_VIEW).State != View.ViewState.OPENED; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                Assert.False(tip);
                God.ViewManager.OpenView(ViewKeys.COLOSSEO_RULE_VIEW);
                for (int frame = 0; frame < 100 && God.ViewManager.GetView(ViewKeys.COLOSSEO_RULE_VIEW).State != View.ViewState.OPENED; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }

                // The click on CloseBtn must succeed, and one more tick is needed before the rule
                // view no longer counts as opened.
                Assert.True(UICamera.Click(God.ViewManager.GetView(ViewKeys.COLOSSEO_RULE_VIEW).ViewRoot.transform.Find("CloseBtn").gameObject));
                EngineLoop.Tick(0.1f);
                Assert.False(God.ViewManager.IsOpened(ViewKeys.COLOSSEO_RULE_VIEW));
            }
            finally
            {
                MainTests.StopGame();
            }
        }

        [Fact]
        public void ATappedOpponentsInfoShowsTheFightersAndPowerOfItsFetchedTeam()
        {
            MainTests.StartGame();
            try
            {
                // Loads the IconStorage prefab from the Icon bundle and uses its GodIconManager as
                // the game's icon manager.
                God.IconManager = GodSetup.Loaded(God.AS.Load<GameObject>("Icon", "IconStorage")).GetComponent<GodIconManager>();
                God.ViewManager.OpenView(ViewKeys.COLOSSEO_VIEW);
                // The Enter reply arrives after the view was asked to open and gives it one
                // opponent, 6002, with a listed power of 600.
                GodSetup.Deliver(new ColosseoSOHandler(), ColosseoService.OPERATION_ID_Enter, new ColosseoPlayerDTO { opponentList = new ColosseoOpponentListDTO {
                    opponentList = new List<ColosseoOpponentDTO> { new ColosseoOpponentDTO { id = 6002, name = "剑圣", power = 600 } } } });
                for (int frame = 0; frame < 100 && God.ViewManager.GetView(ViewKeys.COLOSSEO_VIEW).State != View.ViewState.OPENED; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                // One extra tick after OPENED comes before the click on the opponent's ClickPanel,
                // which is found under its grid item's clone name.
                EngineLoop.Tick(0.1f);
                Assert.True(UICamera.Click(God.ViewManager.GetView(ViewKeys.COLOSSEO_VIEW).ViewRoot.transform.Find("PlayerGrid/PlayerIns(Clone)/ClickPanel").gameObject));
                // The click queues a team-info request. The test answers it through its own
                // callback, with no server involved.
                GodRequest team = MainTests.Requests().Find(r => r.HandlerID == FormationService.OPERATION_ID_GetColosseoTeamInfo);
                // The fetched formation's power of 900 differs from the listed 600, so the label
                // below shows the fetched team's value.
                team.Callback(new GodResponse { HandlerID = team.HandlerID, Result = 100, Request = team, Body = new TeamInfoDTO { formations = new List<FormationInfoDTO> { new FormationInfoDTO { power = 900,
                    indexList = new List<FighterInfoDTO> { new FighterInfoDTO { itemID = 1021000001, level = 30, qualityID = 1 }, new FighterInfoDTO { itemID = 1013000001, level = 28, qualityID = 1 } } } } } });
                for (int frame = 0; frame < 100 && God.ViewManager.GetView(ViewKeys.COLOSSEO_RANK_PLAYER_VIEW).State != View.ViewState.OPENED; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }

                Transform info = God.ViewManager.GetView(ViewKeys.COLOSSEO_RANK_PLAYER_VIEW).ViewRoot.transform;
                Assert.Equal("900", info.Find("Power").GetComponent<UILabel>().text);
                // The grid's second child is the second fighter, whose level is 28.
                Assert.Equal("28", info.Find("Grid").GetChild(1).Find("LevelCon/Level").GetComponent<UILabel>().text);
            }
            finally
            {
                MainTests.StopGame();
            }
        }
    }
}
