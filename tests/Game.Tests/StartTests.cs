/*
 * Tests of game start and of two failed replies. One test loads MainScene from the built bundles,
 * runs GameInitiator and ticks frames until the module configs are ready, then checks the
 * services, server handlers, domains and views that were registered. The other tests build a
 * minimal context and feed a failed response to a load game callback or to a pairs request.
 * Private fields and methods are reached by reflection, and EngineLoop.Tick drives the frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.drama;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        /// <summary>
        /// MainScene as the player sets it up: its objects from the view file, the GodConfigManager
        /// filled from data/Config and data/Lua, and no login entry.
        /// </summary>
        internal static void LoadScene(string data)
        {
            string streaming = Path.Combine(data, "StreamingAssets");
            // The scene bundle lies at StreamingAssets/StandaloneWindows/MainScene under the data
            // folder; the nested Path.Combine calls build that path in two steps.
            string folder = Path.Combine(Path.Combine(streaming, "StandaloneWindows"), "MainScene");
            GameObject scene = UnityEngine.Object.Instantiate(AssetBundle.LoadFromFile(folder).LoadAsset<GameObject>("MainScene"));
            // Taking index 0 requires the prefab to hold at least one GodConfigManager; the true
            // argument includes inactive children in the search.
            GodConfigManager configManager = scene.GetComponentsInChildren<GodConfigManager>(true)[0];
            configManager.SetConfigAssets(AssetBundle.LoadFromFile(Path.Combine(data, "Config")).LoadAllAssets<TextAsset>());
            configManager.SetLuaAssets(AssetBundle.LoadFromFile(Path.Combine(data, "Lua")).LoadAllAssets<TextAsset>());
            // The children are copied into a list first, because reparenting them inside a foreach
            // over scene.transform would change the collection being enumerated.
            List<Transform> objects = new List<Transform>();
            foreach (Transform t in scene.transform)
            {
                objects.Add(t);
            }
            foreach (Transform t in objects)
            {
                // The two login objects are destroyed instead of detached, so the scene has no
                // login entry. Every other child is moved to the root with worldPositionStays
                // false, so it survives when the wrapper is destroyed below.
                if (t.name == "AuthEntry" || t.name == "DevLogin")
                {
                    UnityEngine.Object.Destroy(t.gameObject);
                    continue;
                }
                t.SetParent(null, false);
            }
            UnityEngine.Object.Destroy(scene);
        }

        [Fact]
        public void GameInitiatorRunsTheConfigsOverTheDataTablesAndRegistersTheModules()
        {
            string data = GodSetup.DataPath();
            // A new temporary folder for each run, named with a GUID without dashes, keeps
            // persistent data from earlier runs out of this test.
            string persistent = Path.Combine(Path.GetTempPath(), "StartTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(persistent);
            Application.SetPaths(data, persistent, Path.Combine(data, "StreamingAssets"));
            Application.SetPlatform(RuntimePlatform.WindowsPlayer);
            Application.SetVersion("1.0.0");
            // The test later expects this same value back from God.AccessServerHost, so it shows
            // that startup reads the host from PlayerPrefs.
            PlayerPrefs.SetString(SystemConfig.ACCESS_SERVER_HOST_KEY, "http://127.0.0.1:1");
            GodSetup.Forget();
            LoadScene(data);

            bool ready = false;
            // This starts as true, so the later Assert.False can only pass if the callback really
            // ran and captured false.
            bool modulesAtReady = true;
            try
            {
                GameInitiator.Init(() =>
                {
                    ready = true;
                    modulesAtReady = God.ModuleConfigsOK;
                });
                Stopwatch watch = Stopwatch.StartNew();
                // Ticks frames at a 30 per second step until the module configs report ready. It
                // gives up after 60 seconds of wall time, and the asserts below then fail.
                while (!God.ModuleConfigsOK && watch.Elapsed.TotalSeconds < 60)
                {
                    EngineLoop.Tick(1f / 30f);
                    Thread.Sleep(1);
                }

                // onReady comes after the system and main configs, before the module configs.
                Assert.True(ready);
                Assert.False(modulesAtReady);
                Assert.True(God.ModuleConfigsOK);
                Assert.IsType<GodConfigManager>(God.ConfigManager);
                Assert.NotNull(God.MainCamera);
                Assert.Equal(ChannelType.CHANNEL_BRALANIA_WIN, God.ChannelType);
                Assert.Equal("http://127.0.0.1:1", God.AccessServerHost);

                Assert.NotNull(God.GetService<PlayerService>());
                Assert.NotNull(God.GetService<AccessService>());

                // opID_SOHandler_Map is not public, so reflection reads it. Each operation ID is
                // expected to map to a handler whose class name matches its module.
                IDictionary soHandlers = (IDictionary)typeof(GodServer).GetField("opID_SOHandler_Map", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
                Assert.Equal("PlayerSOHandler", soHandlers[PlayerService.OPERATION_ID_Rename].GetType().Name);
                Assert.Equal("ChatSOHandler", soHandlers[ChatService.OPERATION_ID_Speak].GetType().Name);
                Assert.Equal("ActivitySOHandler", soHandlers[ActivityService.OPERATION_ID_GetActivitySwitches].GetType().Name);
                Assert.Equal("MailSOHandler", soHandlers[MailService.OPERATION_ID_GetMailList].GetType().Name);

                Assert.NotNull(God.GetDomain<Player>());
                Assert.NotNull(God.GetDomain<VIPOwner>());
                Assert.NotNull(God.GetDomain<PayPlanOwner>());
                Assert.NotNull(God.GetDomain<FundOwner>());
                Assert.NotNull(God.GetDomain<DramaModelOwner>());
                Assert.NotNull(God.GetDomain<DramaGroupModelOwner>());
                Assert.NotNull(God.GetDomain<ItemModelOwner>());

                foreach (string key in new[] { ViewKeys.PLAYER_VIEW, ViewKeys.VIP_VIEW, ViewKeys.ACTIVITY_VIEW, ViewKeys.CHAT_VIEW, ViewKeys.DIALOG_BOX, ViewKeys.INTRODUCE_BOX, ViewKeys.MAIL_VIEW })
                {
                    Assert.True(God.ViewManager.HasView(key), key);
                }
            }
            finally
            {
                // The cleanup runs whether or not the asserts passed. It clears the level loader,
                // loads MainScene, ticks one frame, disposes God only if a context exists, and
                // removes the host key.
                Application.LevelLoader = null;
                Application.LoadLevel("MainScene");
                EngineLoop.Tick(1f / 30f);
                if (God.Context != null)
                {
                    God.Dispose();
                }
                PlayerPrefs.DeleteKey(SystemConfig.ACCESS_SERVER_HOST_KEY);
            }
        }

        [Fact]
        public void FailedLoadGameOpensTheOfflineViewWhoseButtonStartsAgain()
        {
            // Only what the callback needs is built: a context in a new directory and a
            // ViewManager that holds the offline view as a tooltip.
            GodSetup.Start(GodSetup.NewDir());
            ViewManager viewManager = new ViewManager();
            God.Context.AddElement(typeof(ViewManager), viewManager);
            viewManager.Register(new View(ViewKeys.OFF_LINE_VIEW, new SimpleViewRootLoader(new GameObject("OffLinePanel")), ViewType.TOOLTIP));
            GameObject gameLoader = new GameObject("GameLoader");
            // The GameLoader object is inactive before LoadingController is added. The test then
            // calls the private LoadGameCallback directly with the response.
            gameLoader.SetActive(false);
            LoadingController loading = gameLoader.AddComponent<LoadingController>();

            GodResponse failed = new GodResponse();
            failed.HandlerID = PlayerService.OPERATION_ID_LoadGame;
            // The pairs test below uses this same result value as its failed reply.
            failed.Result = 1001010;
            typeof(LoadingController).GetMethod("LoadGameCallback", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loading, new object[] { failed });
            // Five frames give the view manager time to finish opening the view before IsOpened is
            // checked.
            for (int frame = 0; frame < 5; frame++)
            {
                EngineLoop.Tick(1f / 30f);
            }

            Assert.True(viewManager.IsOpened(ViewKeys.OFF_LINE_VIEW));
        }

        [Fact]
        public void AFailedPairsReplyEndsTheRemoteDBLoadInAnError()
        {
            GodSetup.Init();
            // A GodServer on a new NetClient, a ClientService and a ViewManager are placed in the
            // context so that LoadRemoteDB can queue its pairs request.
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(ClientService), new ClientService());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            CResult<RemoteDBManager> load = new RemoteDBManager().LoadRemoteDB(new[] { RemoteDBType.DRAMA, RemoteDBType.GUIDE });

            // sendQueue is not public, so reflection reads it. Its first value is taken as the
            // pairs request, and that request's callback is called with a failed GetPairs response
            // instead of a server reply.
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            GodResponse failed = new GodResponse();
            failed.HandlerID = ClientService.OPERATION_ID_GetPairs;
            failed.Result = 1001010;
            queue.Values[0].Callback(failed);

            // That one failed reply is expected to end the load of the DRAMA and GUIDE data in an
            // error.
            Assert.True(load.IsError);
        }
    }
}
