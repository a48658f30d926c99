/*
 * Builds the manor's menus by hand over a minimal God setup and checks what clicking them does.
 * Setup records the key of each view whose open event fires, so the tests assert on those keys and
 * not on loaded roots. The first test lets ManorUIController fill its grid in one tick and then
 * clicks a button. The second raises onManorMenuClick for the rank menu directly, first with the
 * lord's level below the configured open level and then at it.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.mission;
using bralania.god.package;
using bralania.god.player;
using bralania.god.ranking;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The manor's menus: ManorUIController's module buttons raise onManorMenuClick for their
    /// module's handler, and the rank menu opens the rank view only from RANK_OPEN_LEVEL on.
    /// </summary>
    public class ManorTests
    {
        /// <summary>The keys of the views asked to open.</summary>
        static List<string> Setup(Dictionary<string, string> texts, params object[] domains)
        {
            // Init takes the config texts and domains first; the view manager, local data and
            // audio manager are added after it.
            GodSetup.Init(texts, domains);
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.LocalData = LocalData.Create("ManorTests");
            God.AudioManager = new GameObject("AudioManager").AddComponent<GodAudioManager>();
            List<string> opened = new List<string>();
            // Only the view's key is kept, read from the event's sender.
            God.Events.View.onOpen.Add(info => opened.Add(info.Sender.Key));
            return opened;
        }

        [Fact]
        public void TheModuleButtonsComeInTheirOrderAndAClickOpensTheModulesView()
        {
            List<string> opened = Setup(new Dictionary<string, string>(), new MissionOwner());
            God.AddEventHandler(new PackageEventHandler());
            God.ViewManager.Register(new View(ViewKeys.PACKAGE_VIEW, null));
            GameObject copyBtn = new GameObject("CopyBtn");
            ManorMenuController menu = copyBtn.AddComponent<ManorMenuController>();
            menu.icon = new GameObject("Icon");
            menu.icon.AddComponent<UISprite>();
            menu.icon.transform.SetParent(copyBtn.transform, false);
            menu.redPoint = new GameObject("RedPoint");
            menu.redPoint.transform.SetParent(copyBtn.transform, false);
            copyBtn.SetActive(false);
            ManorUIController manorUI = new GameObject("ManorUI").AddComponent<ManorUIController>();
            manorUI.copyBtn = copyBtn;
            manorUI.grid = new GameObject("Grid").AddComponent<UIGrid>();
            // One tick lets ManorUIController fill the grid; each button there is expected to have
            // an Icon child with a UISprite, as copyBtn has.
            EngineLoop.Tick(0.1f);

            List<string> icons = new List<string>();
            foreach (Transform button in manorUI.grid.transform)
            {
                icons.Add(button.Find("Icon").GetComponent<UISprite>().spriteName);
            }
            Assert.Equal(new[] { "zhushen", "tuteng", "shenqi", "beibao", "mubiao", "richang" }, icons.ToArray());

            // Index 3 is the fourth button, which is expected to open the package view through
            // PackageEventHandler.
            Assert.True(UICamera.Click(manorUI.grid.transform.GetChild(3).gameObject));
            EngineLoop.Tick(0.1f);
            Assert.Equal(new[] { ViewKeys.PACKAGE_VIEW }, opened.ToArray());
        }

        [Fact]
        public void TheRankMenuShowsTheOpenLevelBelowItAndOpensTheRankViewAtIt()
        {
            // RANK_OPEN_LEVEL=10 sets the threshold the lord's level is compared with.
            List<string> opened = Setup(new Dictionary<string, string> { { "ValueConfig", "RANK_OPEN_LEVEL=10" } },
                new Player(), new FighterOwner(), new RankingOwner());
            God.AddEventHandler(new RankingEventHandler());
            God.ViewManager.Register(new View(ViewKeys.RANK_VIEW, null));
            List<string> tips = new List<string>();
            God.Context.GetMainEvents().onRequestTipBoxOpen.Add(info => tips.Add(info.Args.Tip));
            ManorMenuArgs rank = ManorMenuArgs.Create(new bralania.god.manor.ManorMenuInfo(bralania.god.manor.ManorMenuType.RANK));

            // At level 9, one below the open level, the click is expected to raise one tip and
            // open no view.
            God.GetDomain<FighterOwner>().UpdateFighter(new FighterDTO { id = 1, level = 9, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
            God.Context.GetManorEvents().onManorMenuClick.Trigger(null, rank);
            EngineLoop.Tick(0.1f);
            Assert.Equal(new[] { "10级开放排行榜" }, tips.ToArray());
            Assert.Empty(opened);

            // At level 10 the rank view opens and no second tip is added.
            God.GetDomain<FighterOwner>().UpdateFighter(new FighterDTO { id = 1, level = 10, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
            God.Context.GetManorEvents().onManorMenuClick.Trigger(null, rank);
            EngineLoop.Tick(0.1f);
            Assert.Equal(new[] { ViewKeys.RANK_VIEW }, opened.ToArray());
            Assert.Single(tips);
        }
    }
}
