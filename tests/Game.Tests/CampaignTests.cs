/*
 * Checks how campaign data from server replies reaches the owners, and how the campaign events
 * react. Most tests build an ItemModelOwner holding a GodCampaignLevelsModel and install it with
 * GodSetup.Init. They then push a DTO through GodSetup.Deliver, with a handler or with null, and
 * read the result back from the owner. The page test triggers a move on the shared campaign events
 * and disposes God afterwards. The details test starts the whole game through MainTests and stops
 * it in a finally block.
 */
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.main;
using bralania.god.module.fighter;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Campaign levels follow the level alterations of a battle result (DTOHandler); mop-up awards
    /// and bought attempts come from CampaignSOHandler; CampaignEventHandler turns a page swipe into
    /// a page change.
    /// </summary>
    public class CampaignTests
    {
        /// <summary>
        /// One level ID shared by every test; the models and DTOs below must all use it to meet.
        /// </summary>
        const int LEVEL = 1004000101;

        [Fact]
        public void BattleResultGivesTheLevelItsStars()
        {
            var models = new ItemModelOwner();
            var model = new GodCampaignLevelsModel { ItemID = LEVEL, Alias = "TEST_LEVEL", CampaignType = "NORMAL", Chapter = 1, Section = 1, LevelsType = "BOSS" };
            models.AddModel(model);
            var owner = new CampaignOwner();
            GodSetup.Init(models, owner);
            // Before any reply the owner holds no info for the level.
            Assert.Null(owner.GetCampaignLevelInfo(model));

            var result = new BattleResultDTO();
            // The level change travels inside a battle result. Its star is given as BattleMark.A,
            // which the asserts read as 3 stars.
            result._campaignLevelsAlterList = new List<CampaignLevelsDTO> { new CampaignLevelsDTO {
                levelsID = LEVEL, remainTimes = 2, star = (int)BattleMark.A, state = (int)LevelsState.PASS, buyTimesCost = new ActionResultDTO() } };
            // No SOHandler is passed, yet the level info is still expected in the owner
            // afterwards.
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.Equal(3, owner.GetCampaignLevelInfo(model).GetStarNum());
            Assert.True(model.IsPass());
            Assert.True(owner.IsOpenCampaignLevel(model));
            // The chapter total is 3 because this single BOSS level is the only passed level.
            Assert.Equal(3, owner.GetCurPassTotalStarNum(CampaignType.NORMAL));
            // The current item follows the level that was just updated.
            Assert.Equal(LEVEL, owner.CampaignParam.CurrItemID);
        }

        [Fact]
        public void MopUpAwardsOfTheLastSweepReplaceThoseBefore()
        {
            var info = new CampaignMopUpAwardInfo();
            GodSetup.Init(new ItemModelOwner(), info);
            var handler = new CampaignSOHandler();
            var body = new CampaignMopUpDTO { extendAwardList = new AwardListDTO(),
                awardList = new List<CampaignMopUpAwardDTO> { new CampaignMopUpAwardDTO(), new CampaignMopUpAwardDTO() } };

            // The same two-award body is delivered twice.
            GodSetup.Deliver(handler, CampaignService.OPERATION_ID_MopUp, body);
            GodSetup.Deliver(handler, CampaignService.OPERATION_ID_MopUp, body);
            // The count stays 2 rather than 4, so each mop-up reply replaces the earlier list
            // instead of adding to it.
            Assert.Equal(2, info.CampaignMopUpAwardList.Count);
            Assert.NotNull(info.ExtendAwardList);
        }

        [Fact]
        public void BoughtAttemptsKeepTheBuyLimitOfTheReply()
        {
            var models = new ItemModelOwner();
            var model = new GodCampaignLevelsModel { ItemID = LEVEL, Alias = "TEST_LEVEL", CampaignType = "ELITE", Chapter = 2, Section = 1, LevelsType = "BOSS" };
            models.AddModel(model);
            var owner = new CampaignOwner();
            GodSetup.Init(models, owner);

            // The buy counts are expected to be taken from the reply exactly as given: buyTimes 1
            // and buyLimitTimes 2.
            GodSetup.Deliver(new CampaignSOHandler(), CampaignService.OPERATION_ID_BuyChallangeTimes, new CampaignLevelsDTO {
                levelsID = LEVEL, remainTimes = 3, star = (int)BattleMark.A, state = (int)LevelsState.PASS, buyTimes = 1, buyLimitTimes = 2, buyTimesCost = new ActionResultDTO() });

            CampaignLevelInfo info = owner.GetCampaignLevelInfo(model);
            // RemainTimers is spelled as the property stands.
            Assert.Equal(3, info.RemainTimers);
            Assert.Equal(1, info.BuyTimes);
            Assert.Equal(2, info.BuyLimitTimes);
        }

        [Fact]
        public void ASwipeToTheNextChapterLocksTheMapAndTurnsThePage()
        {
            var owner = new CampaignOwner();
            GodSetup.Init(new ItemModelOwner(), owner);
            // Without this handler the move event below would change neither the page nor the
            // lock.
            God.AddEventHandler(new CampaignEventHandler());
            CampaignEvents events = CampaignEventsEx.GetCampaignEvents(God.Context);
            int page = 0;
            bool locked = false;
            // The callbacks write into locals, so the asserts can read them after God has been
            // disposed.
            System.Action<EventInfo<CampaginPageEventArgs, object>> onPage = info => page = info.Args.Page;
            System.Action<EventInfo<LockMapClickArgs, object>> onLock = info => locked = info.Args.IsLock;
            events.onChangedCampaignPage.Add(onPage);
            events.onLockMapClick.Add(onLock);
            // Starting from chapter 2, a NEXT move is expected to report page 3.
            owner.CampaignParam.CurrChapter = 2;
            try
            {
                // The page passed in is 0, yet the page reported is 3, so the new page comes from
                // CurrChapter and not from the trigger's argument.
                events.onMovePage.Trigger(this, CampaginPageEventArgs.Create(0, PageType.NEXT));
            }
            finally
            {
                // The campaign events are shared statics: the game's teardown clears them.
                God.Dispose();
            }

            Assert.Equal(3, page);
            Assert.True(locked);
        }

        [Fact]
        public void AGodAwardOfAReplyIsKeptAndAsksForItsPanel()
        {
            var godAward = new CampaignGodAward();
            GodSetup.Init(new ItemModelOwner(), new CampaignOwner(), godAward);
            bool asked = false;
            System.Action<EventInfo<System.EventArgs, object>> onAsk = info => asked = true;
            CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignGodAwardPanel.Add(onAsk);
            var body = new CampaignMopUpDTO { _campaignGodAward = new AwardListDTO { awardList = new List<AwardDTO> {
                new AwardDTO { itemID = 1037000001, number = 5 }, new AwardDTO { itemID = 1037000002, number = 3 } } } };

            GodSetup.Deliver(null, CampaignService.OPERATION_ID_MopUp, body);
            // The callback is removed so it no longer sets a flag for later tests that use the
            // same events.
            CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignGodAwardPanel.Remove(onAsk);

            Assert.True(asked);
            // Both awards are kept in the reply's order, 5 then 3.
            Assert.Equal(new[] { 5, 3 }, godAward.GetAwardList().ConvertAll(a => a.Num).ToArray());
        }

        /// <summary>
        /// The details button of a level's challenge view shows each enemy of its last wave, also
        /// when the wave holds an odd count (three bandits).
        /// </summary>
        [Fact]
        public void TheDetailsOfALevelWithThreeEnemiesShowEachOfThem()
        {
            // Starts the full game over data/; the finally block below always stops it.
            MainTests.StartGame();
            try
            {
                // The icon manager comes from the loaded Icon storage prefab, which the details
                // panel's fighter items presumably need.
                God.IconManager = GodSetup.Loaded(God.AS.Load<GameObject>("Icon", "IconStorage")).GetComponent<GodIconManager>();
                // One wave of three equal monster names, the odd count this test is about.
                DomainUtil.ItemModelOwner.AddModel(new GodMonsterTeamModel { ItemID = 1029000099, Alias = "TEST_TEAM",
                    MonsterList = new List<List<string>> { new List<string> { "强盗", "强盗", "强盗" } } });
                var model = new GodCampaignLevelsModel { ItemID = LEVEL, Alias = "TEST_LEVEL", Desc = "山寨", CampaignType = "NORMAL", Chapter = 9, Section = 1, LevelsType = "NORMAL", MonsterTeam = "TEST_TEAM" };
                DomainUtil.ItemModelOwner.AddModel(model);
                // The level is made passed through a settle reply before the view opens.
                GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, new BattleResultDTO { _campaignLevelsAlterList = new List<CampaignLevelsDTO> { new CampaignLevelsDTO {
                    levelsID = LEVEL, remainTimes = 2, star = (int)BattleMark.A, state = (int)LevelsState.PASS, buyTimesCost = new ActionResultDTO() } } });
                God.ViewManager.OpenView(ViewKeys.CHALLENGE_VIEW, model);
                // Ticks until the view is OPENED, giving up after 100 ticks; if it never opens,
                // the lookups below fail instead.
                for (int frame = 0; frame < 100 && God.ViewManager.GetView(ViewKeys.CHALLENGE_VIEW).State != View.ViewState.OPENED; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }

                Transform view = God.ViewManager.GetView(ViewKeys.CHALLENGE_VIEW).ViewRoot.transform;
                Assert.True(UICamera.Click(view.Find("DetailsBtn").gameObject));

                int shown = 0;
                // Only active slots that hold a model are counted, so spare or hidden slots in the
                // grid do not change the count.
                foreach (Transform slot in view.Find("CampaignDetailsPanel/Grid"))
                {
                    if (slot.gameObject.activeSelf && slot.GetComponent<CampaignFighterItemController>().Model != null)
                        shown++;
                }
                Assert.Equal(3, shown);
            }
            finally
            {
                MainTests.StopGame();
            }
        }

        [Fact]
        public void BossStarsReachingAThresholdOpenTheChapterBox()
        {
            var models = new ItemModelOwner();
            var none = new List<string>();
            // Box thresholds are 2, 3 and 6 stars, with empty award lists for each box.
            models.AddModel(new GodCampaignLevelsModel { ItemID = LEVEL, Alias = "TEST_LEVEL", CampaignType = "NORMAL", Chapter = 2, Section = 1, LevelsType = "BOSS",
                BoxStarNumList = new List<int> { 2, 3, 6 }, NormalBoxAwardList = none, MiddleBoxAwardList = none, HighBoxAwardList = none });
            var owner = new CampaignOwner();
            GodSetup.Init(models, owner);
            // Only the first box comes back as gained; the other two DTOs are left at their
            // defaults.
            var box = new CampaignBoxDTO { gained = true };
            var level = new CampaignLevelsDTO { levelsID = LEVEL, star = (int)BattleMark.A, state = (int)LevelsState.PASS, buyTimesCost = new ActionResultDTO() };

            CampaignChapter chapter = DTOHandler.SetCampaignChapter(new CampaignChapterDTO { chapterNum = 2,
                levelsList = new List<CampaignLevelsDTO> { level }, boxList = new List<CampaignBoxDTO> { box, new CampaignBoxDTO(), new CampaignBoxDTO() } });
            owner.UpdateCampaignChapter(CampaignType.NORMAL, chapter);
            // CampaignParam is pointed at chapter 2 so the box check below looks at this chapter.
            owner.CampaignParam = new CampaignParam(LEVEL, 2, CampaignType.NORMAL);

            Assert.Equal(new[] { 2, 3, 6 }, chapter.GetCampaignBoxInfoList().ConvertAll(b => b.StarNum).ToArray());
            // Mark A counts as 3 stars, which reaches the thresholds 2 and 3 but not 6.
            Assert.Equal(3, chapter.GetCurStarNum());
            // The gained flag of the first box, from the reply, is what this check is expected to
            // report.
            Assert.True(owner.HasCurrCampaignBoxAwardGained());
        }
    }
}
