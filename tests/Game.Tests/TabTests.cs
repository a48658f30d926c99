/*
 * A hidden WarePanel with two grouped toggles and a GodTabController is registered as a BOX view,
 * and a mission "go to" is run before and after a player tap. Toggle adds a UIToggle child in
 * group 1 that starts on or off; Run advances EngineLoop in 0.1-second ticks for the given time.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A mission's "go to" (MissionOperationType.OPEN_VIEW with a tab) opens the view and
    /// GodTabManager.SelectTab turns on the toggle that the view's GodTabController registered.
    /// </summary>
    public class TabTests
    {
        static GameObject Toggle(GameObject root, string name, bool on)
        {
            var go = new GameObject(name);
            go.transform.parent = root.transform;
            var toggle = go.AddComponent<UIToggle>();
            // Toggles that share a group are exclusive in NGUI, so turning strengthen on turns
            // wear off.
            toggle.group = 1;
            toggle.startsActive = on;
            return go;
        }

        static void Run(float seconds)
        {
            // The loop ticks while the summed time is below seconds, so 1.5f gives about fifteen
            // ticks.
            for (float t = 0; t < seconds; t += 0.1f)
            {
                EngineLoop.Tick(0.1f);
            }
        }

        [Fact]
        public void AMissionsGoToSelectsTheToggleOfTheTabAfterThePlayerTappedAnother()
        {
            GodSetup.Init();
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            var root = new GameObject("WarePanel");
            root.SetActive(false);
            GameObject wear = Toggle(root, "WearBtn", true), strengthen = Toggle(root, "StrengthenBtn", false);
            var tabs = root.AddComponent<GodTabController>();
            tabs.tabType = GodTabType.WARE;
            // The two lists pair by index: WEAR with wear and STRENGTHEN with strengthen.
            tabs.itemTypeList = new List<GodTabItemType> { GodTabItemType.WEAR, GodTabItemType.STRENGTHEN };
            tabs.tabList = new List<GameObject> { wear, strengthen };
            God.ViewManager.Register(new View(ViewKeys.WARE_VIEW, new GameObjectViewRootLoader(root), ViewType.BOX));
            try
            {
                // The parameters are the view key, the tab type name and the tab index "1", which
                // picks the second pair, strengthen.
                MissionOperationType.OPEN_VIEW.DoOperation(new List<string> { ViewKeys.WARE_VIEW, "WARE", "1" });
                Run(1.5f);
                Assert.True(strengthen.GetUIToggle().value);
                Assert.False(wear.GetUIToggle().value);

                // The player's tap on wear becomes the tab's selection and stays; the same
                // "go to" then selects strengthen again.
                wear.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                Run(0.2f);
                Assert.True(wear.GetUIToggle().value);
                // A second, identical go-to must override the selection that the tap stored.
                MissionOperationType.OPEN_VIEW.DoOperation(new List<string> { ViewKeys.WARE_VIEW, "WARE", "1" });
                Run(0.5f);
                Assert.True(strengthen.GetUIToggle().value);
                Assert.False(wear.GetUIToggle().value);
            }
            finally
            {
                // Leaves the panel inactive again, whatever the assertions did.
                root.SetActive(false);
            }
        }
    }
}
