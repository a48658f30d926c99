/*
 * Plays a new player's opening and first guide step against the real drama, guide and formation
 * data of the repository's data folder. It drives them by EngineLoop ticks and UICamera clicks.
 * Setup builds a fresh God context holding the drama models, a GodServer over an unconnected
 * NetClient, a ViewManager with box views loaded from asset bundles, and a RemoteDBManager. Queued
 * server requests are read from GodServer's private send queue by reflection. The guide test also
 * loads Lua sources and disposes God at its end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.core;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.drama;
using bralania.god.fighter;
using bralania.god.player;
using bralania.god.server;
using dto;
using LitJson;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A new player's opening: the drama groups play in order and their progress goes to the
    /// server's pairs, which make the next start no longer the first; the guide of data/ starts
    /// once the opening is over and the player is in the manor.
    /// </summary>
    public class DramaTests
    {
        /// <summary>The view of data/ (bundle folder and prefab name), or a bare root without one.</summary>
        private class RootLoader : ViewRootLoader
        {
            /// <summary>
            /// Either empty, for a bare root, or a bundle file name followed by a prefab name.
            /// </summary>
            private readonly string[] view;

            public RootLoader(params string[] view)
            {
                this.view = view;
            }

            public CResult<GameObject> Load()
            {
                var result = new SimpleCResult<GameObject>();
                // Loads the bundle from data/StreamingAssets/StandaloneWindows and instantiates
                // the prefab. The result is completed before it is returned, so opening a view
                // never waits on a load.
                result.SetResult(view.Length == 0 ? new GameObject("ViewRoot") : UnityEngine.Object.Instantiate(
                    AssetBundle.LoadFromFile(DataPath("StreamingAssets/StandaloneWindows/" + view[0])).LoadAsset<GameObject>(view[1])));
                result.SetSucceed();
                return result;
            }

            public void Unload(GameObject viewRoot)
            {
            }
        }

        /// <summary>
        /// Walks up from the test binary folder until it finds a directory that contains data/, so
        /// the path works at any build output depth.
        /// </summary>
        internal static string DataPath(string file)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "data")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(Path.Combine(dir.FullName, "data"), file);
        }

        static string Data(string file)
        {
            return File.ReadAllText(DataPath(file));
        }

        /// <summary>The drama tables of data/, the pairs and the server's send queue, and the boxes of
        /// data/ by key, bundle and prefab.</summary>
        static void Setup(Dictionary<string, string> texts, params string[] views)
        {
            GodSetup.Init(texts, new Player(), new ItemModelOwner(), new FighterOwner());
            God.RegisterDomain(typeof(DramaModelOwner), JsonMapper.ToObject<GodDramaModelOwner>(Data("Config/DramaModelConfig.json")));
            God.RegisterDomain(typeof(DramaGroupModelOwner), JsonMapper.ToObject<GodDramaGroupModelOwner>(Data("Config/DramaGroupModelConfig.json")));
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(ClientService), new ClientService());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            // views holds triples of key, bundle and prefab, so the index steps by three.
            for (int i = 0; i < views.Length; i += 3)
            {
                God.ViewManager.Register(new View(views[i], new RootLoader(views[i + 1], views[i + 2]), ViewType.BOX));
            }
            God.RemoteDBManager = new RemoteDBManager();
        }

        static void Tick(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                EngineLoop.Tick(0.1f);
            }
        }

        [Fact]
        public void TheOpeningsDialogIsClickedThroughItsNextGroupSkippedAndTheNextStartIsNoLongerFirst()
        {
            // Registers the dialog box and the skip box from the Drama bundle.
            Setup(new Dictionary<string, string>(), ViewKeys.DIALOG_BOX, "Drama", "DialogBox", ViewKeys.SKIP_BOX, "Drama", "SkipDramaBox");
            var curtain = new GameObject("MainDramaCurtain");
            curtain.AddComponent<SpriteRenderer>();
            curtain.AddComponent<BoxCollider>();
            var dramas = new List<int>();
            // Records the ID of each finished drama, in order.
            God.Events.Drama.onAfterDrama.Add(e => dramas.Add(e.Sender.ID));
            DramaManager manager = God.DramaManager = DramaManager.Create();
            // A fresh context has no saved drama progress, so the manager starts as the first run.
            Assert.True(manager.First);

            manager.Start();
            // Three rounds of ten ticks followed by a click on the dialog background move the
            // dialog on; 40 further ticks let the group finish.
            for (int clicks = 0; clicks < 3; clicks++)
            {
                Tick(10);
                UICamera.Click(GameObject.Find("DialogBox(Clone)/Container/BoxBg"));
            }
            Tick(40);
            // The first group plays these three dramas in order and leaves the group index at 1.
            Assert.Equal(new List<int> { 2223, 2293, 2294 }, dramas);
            Assert.Equal(1, manager.CurrGroupIndex);

            // The name-created event starts the next group; clicking its skip button ends it with
            // drama 2301.
            God.Context.GetPlayerEvents().onCreateNameSucc.Trigger(this, null);
            Tick(10);
            UICamera.Click(GameObject.Find("SkipDramaBox(Clone)/SkipBtn"));
            Assert.Equal(2301, dramas[3]);
            // sendQueue is private and is read by reflection. Its last value has the highest key,
            // which the test takes as the request just queued.
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            GodRequest put = queue.Values[queue.Count - 1];
            Assert.Equal(ClientService.OPERATION_ID_PutPairs, put.HandlerID);
            // The progress is saved as JSON with LastGroupIndex 2 and no drama in action.
            Assert.Equal("{\"LastGroupIndex\":2,\"IsInAction\":false}", ((DBPairListDTO)put.ParamList[0]).pairList[0].value);
            // A manager created after the save reads that progress, so it is no longer first and
            // starts at group 2.
            DramaManager next = DramaManager.Create();
            Assert.False(next.First);
            Assert.Equal(2, next.CurrGroupIndex);
        }

        [Fact]
        public void TheGuideStartsAfterTheOpeningAndLeadsFromTheCampaignBuildingToItsLevel()
        {
            var texts = new Dictionary<string, string>
            {
                { "GuideConfig", Data("Config/GuideConfig.json") },
                { "GuideStepConfig_R1609", Data("Config/GuideStepConfig_R1609.json") },
                { "GuideStepConfig_R1610", Data("Config/GuideStepConfig_R1610.json") },
            };
            Setup(texts, ViewKeys.GUIDE_MASK_VIEW, "GuideUI", "GuideMaskUI", ViewKeys.GUIDE_VIEW, "GuideUI", "GuideUI",
                ViewKeys.GUIDE_ANIME_VIEW, "GuideUI", "GuideAnimeUI", ViewKeys.INTRODUCE_BOX, "GuideUI", "IntroduceBox");
            // The campaign view has a bare root and the NO_BG attribute; the guide's second step
            // opens it.
            God.ViewManager.Register(new View(ViewKeys.CAMPAIGN_VIEW, new RootLoader(), ViewType.PANEL).SetAttr("NO_BG", true));
            FighterDTO lord = FighterTests.Fighter(1, 0);
            lord.fighterType = (int)FighterType.LORD;
            // A lord fighter is received before the guide starts.
            FighterTests.Receive(lord);
            LuaManager.Ins.AddLuaSrc("Guide", Data("Lua/Guide.lua"));
            LuaManager.Ins.AddLuaSrc("GuideStep", Data("Lua/GuideStep.lua"));
            // AppendSrcs runs once both Lua sources have been added.
            LuaManager.Ins.AppendSrcs();
            God.DramaManager = DramaManager.Create();
            God.GuideManager = GuideManager.Create();

            try
            {
                God.GuideManager.Start();
                Tick(3);
                // While the opening is still unfinished, starting the guide selects no guide.
                Assert.Null(God.GuideManager.CurGuide);

                // Writes the progress the opening leaves behind and recreates the drama manager so
                // that it reads it.
                God.RemoteDBManager.ChangeRemoteDB(RemoteDBType.DRAMA, "{\"LastGroupIndex\":2,\"IsInAction\":false}");
                God.DramaManager = DramaManager.Create();
                // Entering the manor then starts guide step 1, which opens the guide view and the
                // introduce box.
                God.Context.GetMainEvents().onWillEnterManor.Trigger(this, null);
                Tick(3);
                Assert.Equal(1, God.GuideManager.CurStep.ID);
                Assert.True(God.ViewManager.IsOpened(ViewKeys.GUIDE_VIEW));
                Assert.True(God.ViewManager.IsOpened(ViewKeys.INTRODUCE_BOX));

                // Clicking the guide's IdentifyContainer moves to step 2 and opens the campaign
                // view.
                UICamera.Click(GameObject.Find("GuideUI(Clone)/IdentifyContainer"));
                Tick(3);
                Assert.True(God.ViewManager.IsOpened(ViewKeys.CAMPAIGN_VIEW));
                Assert.Equal(2, God.GuideManager.CurStep.ID);
            }
            finally
            {
                // Stops the guide's fibers: with no GUIDE_REQUEST_TIME its send loop never yields.
                God.Dispose();
            }
        }
    }
}
