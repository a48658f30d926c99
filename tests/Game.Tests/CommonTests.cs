using System.Collections.Generic;
using System.Linq;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("God")]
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

        [Fact]
        public void PooledListShowsCountCopiesUnderTheParentAndHidesTheRest()
        {
            var prefab = new GameObject("Item");
            var grid = new GameObject("Grid");
            var list = new List<GameObject>();

            GodUnityUtil.GetShowGameObjectList(prefab, 3, list, grid, false);
            GameObject first = list[0];
            Assert.Equal(3, list.Count);
            Assert.All(list, go => Assert.Same(grid.transform, go.transform.parent));
            Assert.All(list, go => Assert.True(go.activeSelf));

            list = prefab.GetShowGameObjectList(1, list, grid, false);
            Assert.Equal(3, list.Count);
            Assert.Same(first, list[0]);
            Assert.Equal(new[] { true, false, false }, list.Select(go => go.activeSelf).ToArray());
        }

        [Fact]
        public void ViewWithoutParentGoesToTheDefaultUIContainerAtOrigin()
        {
            var uiPanel = new GameObject("UIPanel");
            God.UI = new GodUI { UIPanel = uiPanel };
            var view = new GameObject("View");
            view.transform.localPosition = new Vector3(5, 6, 7);
            view.transform.localScale = new Vector3(2, 2, 2);

            view.AddChildAndReset();

            Assert.Same(uiPanel.transform, view.transform.parent);
            Assert.Equal(Vector3.zero, view.transform.localPosition);
            Assert.Equal(Vector3.one, view.transform.localScale);
        }
    }
}
