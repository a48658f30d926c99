/*
 * Tests of the framework beneath the game. They cover the Properties parser for ValueConfig text
 * and the fiber manager's waiting, pausing, joining and returned values. They also cover the
 * context's element lifecycle, asset loading from bundle folders, nested event triggering, and a
 * box view that is closed while it loads. Fibers run on a MonoBehaviour from GodSetup.NewDriver
 * and advance only when Frames ticks the engine, so each assert follows a known number of frames.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using bralania.core;
using bralania.god.basal;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Counts its lifecycle callbacks and its Update calls.
        /// </summary>
        class CountingElement : AbstractElement
        {
            public int Added, Removed, Updates;

            protected override void AfterAdded() { Added++; }

            protected override void AfterRemoved() { Removed++; }

            public override void Update() { Updates++; }
        }

        /// <summary>
        /// Advances the engine count frames of 0.02 s each. Fibers and element updates run on these
        /// ticks.
        /// </summary>
        static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                EngineLoop.Tick(0.02f);
            }
        }

        [Fact]
        public void ValueConfigTextGivesValuesAndDefaults()
        {
            // The text mixes a # line, CRLF endings, a blank line and spaces around =.
            // CHAT_LINK_PREFIX keeps the = inside "[url=", so only the first = splits a line.
            var p = new Properties("# 数值配置\r\nNAME_MAX_LENGTH = 12\r\n\r\nATTACK_INTERVAL=0.5\r\n" +
                "CHAT_MESSAGE_SORT_ASCENDING=true\r\nCHAT_LINK_PREFIX=[url=\r\nRANK_OPEN_LEVEL=abc\r\n");

            Assert.Equal(12, p.GetInt("NAME_MAX_LENGTH", 0));
            Assert.Equal(0.5f, p.GetFloat("ATTACK_INTERVAL"));
            Assert.True(p.GetBool("CHAT_MESSAGE_SORT_ASCENDING", false));
            Assert.Equal("[url=", p.GetText("CHAT_LINK_PREFIX", string.Empty));
            // Missing or unparsable keys give the default.
            Assert.Equal(0, p.GetInt("LIMIT_RANK_MAX_RANK", 0));
            // RANK_OPEN_LEVEL is present but "abc" is not an int, so the default 7 comes back.
            Assert.Equal(7, p.GetInt("RANK_OPEN_LEVEL", 7));
            Assert.Equal(3f, p.GetFloat("SHOW_RESULT_DELAY", 3));
            // GetBool with no default gives false for a missing key.
            Assert.False(p.GetBool("SHOW_CONDITION_DAILY"));
            Assert.Equal(string.Empty, p.GetText("AUTO_BATTLE_TIPS", string.Empty));
        }

        [Fact]
        public void FiberWaitsOnResultsUntilTheyFinish()
        {
            var fm = FiberManager.Create(GodSetup.NewDriver());
            var load = new SimpleCResult<string>();
            var send = new SimpleCResult();
            var log = new List<string>();
            fm.RunFiber(WaitOn(load, send, log));

            Frames(3);
            load.SetResult("view");
            // SetResult alone does not finish the result, so the fiber is still waiting and the
            // log stays empty.
            Frames(3);
            Assert.Empty(log);

            load.SetSucceed();
            // SetSucceed finishes the result, and the fiber logs load's outcome and value.
            Frames(2);
            Assert.Equal(new[] { "succeed view" }, log);

            send.SetError();
            // The second wait ends in error. The fiber logs it and runs to its end.
            Frames(2);
            Assert.Equal(new[] { "succeed view", "error" }, log);
        }

        [Fact]
        public void FiberPausedWhileWaitingOnAResultWaitsForItAfterResume()
        {
            var fm = FiberManager.Create(GodSetup.NewDriver());
            var load = new SimpleCResult<string>();
            var log = new List<string>();
            uint id = fm.RunFiber(WaitOn(load, new SimpleCResult(), log));

            Frames(2);
            fm.PauseFiber(id);
            // Paused while it waits on load. After it is resumed it still waits, because load has
            // not finished.
            Frames(2);
            fm.ResumeFiber(id);
            Frames(3);
            Assert.Empty(log);

            load.SetResult("view");
            load.SetSucceed();
            Frames(2);
            Assert.Equal(new[] { "succeed view" }, log);
        }

        /// <summary>
        /// A CResult yielded here holds the fiber until it finishes. The fiber then logs load's
        /// outcome with its value, and send's outcome.
        /// </summary>
        static IEnumerator WaitOn(SimpleCResult<string> load, SimpleCResult send, List<string> log)
        {
            yield return load;
            log.Add((load.IsSucceed ? "succeed " : "error ") + load.Result);
            yield return send;
            log.Add(send.IsError ? "error" : "succeed");
        }

        [Fact]
        public void JoinRunsBesideItsFiberWhichEndsAfterItAndReturnsAreTaken()
        {
            var fm = FiberManager.Create(GodSetup.NewDriver());
            var gate = new SimpleCResult();
            var log = new List<string>();
            uint id = fm.RunFiber(Parent(gate, log));

            // After 5 frames the parent has passed the join and taken Load's return. It still
            // counts as running while the join waits on gate.
            Frames(5);
            Assert.Equal(new[] { "parent goes on", "loaded" }, log);
            Assert.True(fm.IsFiberRunning(id));

            gate.SetSucceed();
            // Once gate succeeds, the join logs and the parent fiber ends with it.
            Frames(3);
            Assert.Equal(new[] { "parent goes on", "loaded", "join done" }, log);
            Assert.False(fm.IsFiberRunning(id));
        }

        static IEnumerator Parent(SimpleCResult gate, List<string> log)
        {
            // FiberJoin starts Join beside this fiber instead of waiting on it, so "parent goes
            // on" is logged first.
            yield return FiberJoin.Create(Join(gate, log));
            log.Add("parent goes on");
            // A fiber yielded directly is waited on. TakeReturn then gives the value it passed out
            // through FiberReturn.
            var fiber = Fiber.ForEnumerator(Load());
            yield return fiber;
            string loaded;
            if (fiber.TakeReturn(out loaded))
            {
                log.Add(loaded);
            }
        }

        static IEnumerator Join(SimpleCResult gate, List<string> log)
        {
            yield return gate;
            log.Add("join done");
        }

        static IEnumerator Load()
        {
            // One frame passes before "loaded" is returned.
            yield return null;
            yield return FiberReturn.Create("loaded");
        }

        [Fact]
        public void ContextAddsUpdatesAndRemovesElementsForGod()
        {
            GodSetup.Start(GodSetup.NewDir());
            var element = new CountingElement();

            God.AddElement(typeof(CountingElement), element);
            // Adding calls AfterAdded once and sets Context. A second add under the same type is
            // refused with false.
            Assert.Equal(1, element.Added);
            Assert.Same(God.Context, element.Context);
            Assert.Same(element, God.GetElement<CountingElement>());
            Assert.False(God.Context.AddElement(typeof(CountingElement), new CountingElement()));

            Frames(4);
            Assert.True(element.Updates > 0);

            // Removal returns the element, calls AfterRemoved once and clears Context. Later
            // frames no longer update it, and removing again gives null.
            Assert.Same(element, God.RemoveElement<CountingElement>(typeof(CountingElement)));
            Assert.Equal(1, element.Removed);
            Assert.Null(element.Context);
            Assert.Null(God.GetElement<CountingElement>());
            int updates = element.Updates;
            Frames(4);
            Assert.Equal(updates, element.Updates);
            Assert.Null(God.RemoveElement(typeof(CountingElement)));
        }

        [Fact]
        public void AssetStorageLoadsViewsFromBundleFoldersAndFailsOnMissingOnes()
        {
            string dir = GodSetup.NewDir();
            // A bundle is a folder under StreamingAssets/StandaloneWindows. Here it holds
            // TestPanel.json, which describes a TestPanel with a Title child.
            string bundle = dir + "/StreamingAssets/StandaloneWindows/TestPanel";
            Directory.CreateDirectory(bundle);
            File.WriteAllText(bundle + "/TestPanel.json",
                "{\"name\":\"TestPanel\",\"active\":true,\"children\":[{\"name\":\"Title\"}]}");
            GodSetup.Start(dir);

            CResult<GameObject> result = God.AS.Load<GameObject>("TestPanel", "TestPanel");
            // The load has not finished on return. Loaded ticks frames until it has.
            Assert.False(result.IsFinished);
            Assert.NotNull(GodSetup.Loaded(result).transform.Find("Title"));
            Assert.True(result.IsSucceed);
            GameObject called = null;
            GodSetup.Loaded(God.AS.Load<GameObject>("TestPanel", "TestPanel", go => called = go));
            Assert.NotNull(called);
            // The second load's callback gets a new instance, not the first load's object.
            Assert.NotSame(result.Result, called);

            called = null;
            CResult<GameObject> noPanel = God.AS.Load<GameObject>("TestPanel", "NoSuchPanel", go => called = go);
            CResult<GameObject> noBundle = God.AS.Load<GameObject>("NoSuchBundle", "TestPanel");
            GodSetup.Loaded(noPanel);
            GodSetup.Loaded(noBundle);
            // A missing asset in an existing bundle and a missing bundle both end in error, and
            // the callback is never called.
            Assert.True(noPanel.IsError);
            Assert.True(noBundle.IsError);
            Assert.Null(called);
        }


        [Fact]
        public void EventTriggeredAgainByItsHandlerLetsTheOtherHandlersAddListeners()
        {
            var e = new Event<string>("onNested");
            var log = new List<string>();
            e.Add(info =>
            {
                log.Add("A");
                if (log.Count == 1)
                {
                    // Re-triggers only on the first call, while log holds just the outer "A".
                    e.Trigger(null, "inner");
                }
            });
            e.Add(info =>
            {
                log.Add("B");
                e.Add(added => log.Add("C"));
            });

            e.Trigger(null, "outer");

            // The outer A triggers inner A and then inner B, and the outer pass goes on to B. The
            // C listeners that B adds are not called during these passes. Count 4 is the two
            // handlers plus one C for each of B's two runs.
            Assert.Equal(new[] { "A", "A", "B", "B" }, log);
            Assert.Equal(4, e.Count);
        }

        class LaterLoader : ViewRootLoader
        {
            /// <summary>
            /// Starts unfinished. The test finishes it later with SetSucceed.
            /// </summary>
            public readonly SimpleCResult<GameObject> Result = new SimpleCResult<GameObject>(new GameObject("LaterBox"));

            public CResult<GameObject> Load() { return Result; }

            public void Unload(GameObject viewRoot) { }
        }

        [Fact]
        public void BoxClosedWhileItLoadsIsNotLeftOpened()
        {
            GodSetup.Start(GodSetup.NewDir());
            var vm = new ViewManager();
            God.Context.AddElement(typeof(ViewManager), vm);
            var loader = new LaterLoader();
            vm.Register(new View("LaterBox", loader, ViewType.BOX));

            vm.OpenView("LaterBox");
            Frames(2);
            // Closed while the load is still pending.
            vm.CloseView("LaterBox");
            Frames(2);
            loader.Result.SetSucceed();
            Frames(4);

            // Even after the load succeeds, the view stays CLOSED, no box counts as opened, and
            // IsBlocking is false.
            Assert.Equal(View.ViewState.CLOSED, vm.GetView("LaterBox").State);
            Assert.False(vm.HasOpened(ViewType.BOX));
            Assert.False(vm.IsBlocking());
        }
    }
}
