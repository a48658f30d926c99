/*
 * Tests of small shared helpers: an async call whose action throws, the recently entered servers
 * kept in PlayerPrefs, a remove that returns the removed value, and a battle settlement that
 * stores a chapter alter and a god award.
 */
using System.Collections.Generic;
using System.Linq;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CommonTests
    {
        [Fact]
        public void AnActionRunAsyncThatThrowsEndsInAnError()
        {
            // The action throws on whatever thread InvokeAsync uses, so the failure can only reach
            // the test through the returned CResult.
            System.Action action = () => { throw new System.InvalidOperationException(); };
            CResult result = CommonUtil.InvokeAsync(action);
            // Polls at most 500 times at 10 ms each, about five seconds, and stops early once the
            // result is finished; IsError is checked even if it never finishes.
            for (int i = 0; i < 500 && !result.IsFinished; i++)
            {
                System.Threading.Thread.Sleep(10);
            }

            Assert.True(result.IsError);
        }

        [Fact]
        public void LastServersAreKeptAsJsonMostRecentFirstWithoutRepeats()
        {
            // Deleting the key first makes the list start empty, and deleting it again afterwards
            // keeps these entries out of other tests.
            PlayerPrefs.DeleteKey(GameZone.LAST_ENTRIES_KEY);
            GameZone.AddLastEntry(3);
            GameZone.AddLastEntry(7);
            GameZone.AddLastEntry(3);

            // Server 9 was never entered; server 3 comes first as the latest.
            var zone = GameZone.ForValues(new List<string> { "3", "S3", "1", "1", "7", "S7", "1", "1", "9", "S9", "1", "1" });

            // Entering 3, 7, 3 gives 3 then 7, so the repeat moves 3 to the front instead of
            // adding a second copy.
            Assert.Equal(new[] { 3, 7 }, zone.LastEntries.Select(e => e.ID).ToArray());
            PlayerPrefs.DeleteKey(GameZone.LAST_ENTRIES_KEY);
        }
    
        [Fact]
        public void RemoveExTakesTheEntryItReturnsOutOfTheMap()
        {
            var map = new Dictionary<int, string> { { 1, "a" }, { 2, "b" } };

            Assert.Equal("a", map.RemoveEx(1));
            Assert.False(map.ContainsKey(1));
            Assert.Single(map);
        }

        [Fact]
        public void AChapterAlterWithoutLevelsIsStoredAndTheAltersAfterItApply()
        {
            var owner = new CampaignOwner();
            var godAward = new CampaignGodAward();
            GodSetup.Init(new ItemModelOwner(), owner, godAward);
            var body = new BattleResultDTO { _campaignChapterAlter = new CampaignChapterDTO { chapterNum = 2 },
                _campaignGodAward = new AwardListDTO { awardList = new List<AwardDTO> { new AwardDTO { itemID = 1037000001, number = 5 } } } };

            // The handler argument is null; the asserts expect the owners passed to GodSetup.Init
            // to receive both the chapter and the award.
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, body);

            Assert.NotNull(owner.GetCampaignChapter(CampaignType.NORMAL, 2));
            Assert.Single(godAward.GetAwardList());
        }
    }
}
