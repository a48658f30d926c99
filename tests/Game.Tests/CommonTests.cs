using System.Collections.Generic;
using System.Linq;
using bralania.god.main;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CommonTests
    {
        [Fact]
        public void LastServersAreKeptAsJsonMostRecentFirstWithoutRepeats()
        {
            PlayerPrefs.DeleteKey(GameZone.LAST_ENTRIES_KEY);
            GameZone.AddLastEntry(3);
            GameZone.AddLastEntry(7);
            GameZone.AddLastEntry(3);

            // Server 9 was never entered; server 3 comes first as the latest.
            var zone = GameZone.ForValues(new List<string> { "3", "S3", "1", "1", "7", "S7", "1", "1", "9", "S9", "1", "1" });

            Assert.Equal(new[] { 3, 7 }, zone.LastEntries.Select(e => e.ID).ToArray());
            PlayerPrefs.DeleteKey(GameZone.LAST_ENTRIES_KEY);
        }
    }
}
