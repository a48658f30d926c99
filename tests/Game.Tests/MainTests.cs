/*
 * Starts the whole game over the data directory, ticks the engine loop by hand, and checks how the
 * main event handling reacts. It covers a login remind that lights the mail tip, a dropped
 * connection that opens the reconnect panel, and sound effects that reuse their audio source.
 * StartGame must run before a test body and StopGame in its finally, because both act on the
 * process-wide God state and PlayerPrefs. Requests and the SO handler map are read from
 * GodServer's private fields by reflection, so those field names must match GodServer's.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using bralania.god.basal;
using bralania.god.contentTip;
using bralania.god.main;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// MainEventHandler's joins in the game started over data/ as the start runs it: the login
    /// remind and the red points, the dropped connection and the reconnect panel.
    /// </summary>
    public class MainTests
    {
        internal static void StartGame()
        {
            string data = GodSetup.DataPath();
            // Application receives the data path, a fresh directory and the StreamingAssets folder
            // under data, in that order.
            Application.SetPaths(data, GodSetup.NewDir(), Path.Combine(data, "StreamingAssets"));
            Application.SetPlatform(RuntimePlatform.WindowsPlayer);
            Application.SetVersion("1.0.0");
            // The access server host points at loopback port 1; StopGame deletes this key again.
            PlayerPrefs.SetString(SystemConfig.ACCESS_SERVER_HOST_KEY, "http://127.0.0.1:1");
            GodSetup.Forget();
            StartTests.LoadScene(data);
            GameInitiator.Init(() => { });
            Stopwatch watch = Stopwatch.StartNew();
            // Ticks at 30 frames a second with a 1 ms sleep between ticks until the module configs
            // report ready or 60 seconds of wall time pass; the loop ends on either condition
            // without failing.
            while (!God.ModuleConfigsOK && watch.Elapsed.TotalSeconds < 60)
            {
                EngineLoop.Tick(1f / 30f);
                Thread.Sleep(1);
            }
            // Local data is created only after the start has run.
            God.LocalData = LocalData.Create("MainTests");
        }

        internal static void StopGame()
        {
            // Undoes StartGame: loads MainScene with no level loader, ticks once so the load runs,
            // then disposes God and removes the host key StartGame set.
            Application.LevelLoader = null;
            Application.LoadLevel("MainScene");
            EngineLoop.Tick(1f / 30f);
            God.Dispose();
            PlayerPrefs.DeleteKey(SystemConfig.ACCESS_SERVER_HOST_KEY);
        }

        /// <summary>The requests waiting for the wire and those written and not yet answered.</summary>
        internal static List<GodRequest> Requests()
        {
            // Queued requests come first in the SortedList's key order, followed by the written
            // ones in their LinkedList order.
            var requests = new List<GodRequest>(((SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server)).Values);
            requests.AddRange((LinkedList<GodRequest>)typeof(GodServer).GetField("sendedQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server));
            return requests;
        }

        [Fact]
        public void ALoginRemindWithNewMailLightsTheMailTipUntilTheMailboxIsRead()
        {
            StartGame();
            try
            {
                bool mailTip = false;
                ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Add(e => { if (e.Args.Type == ContentTipType.MAIL) mailTip = e.Args.IsShow; });
                MainEventsEx.GetMainEvents(God.Context).onGameInitCompleted.Trigger(this, null);
                // Completing game init is expected to queue a CheckRemind request. Its callback is
                // then called directly with a reply whose body flags new mail.
                GodRequest remind = Requests().Find(r => r.HandlerID == PlayerService.OPERATION_ID_CheckRemind);
                remind.Callback(new GodResponse { HandlerID = remind.HandlerID, Result = 100, Body = new RemindDTO { newMail = true }, Request = remind });
                Assert.True(mailTip);

                // The server's own SO handler for ReadMail is used, so the read reply takes the
                // same path a real one would.
                IDictionary soHandlers = (IDictionary)typeof(GodServer).GetField("opID_SOHandler_Map", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
                var read = new MailDTO { mailID = 1, mailState = 1, contentType = 1, existTime = long.MaxValue / 2 };
                // The read reply holds one mail with state 1, after which the mail tip is expected
                // to go out.
                GodSetup.Deliver((SOHandler)soHandlers[MailService.OPERATION_ID_ReadMail], MailService.OPERATION_ID_ReadMail, new MailBoxDTO { mailList = new List<MailDTO> { read } });
                Assert.False(mailTip);
            }
            finally
            {
                StopGame();
            }
        }

        [Fact]
        public void AfterADropTheReconnectPanelsButtonConnectsAgainAndRelogsIn()
        {
            // Port 0 lets the system pick a free loopback port, which the token and the client
            // then use.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StartGame();
            try
            {
                God.OpenID = "player";
                God.GamesToken = GamesToken.ForValue("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "ticket", "key");
                God.Server.Client.Host = "127.0.0.1";
                God.Server.Client.Port = God.GamesToken.Port;
                // Logged in once already, as the start leaves it.
                typeof(GodServer).GetField("authCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(God.Server, 1);
                Assert.True(God.Server.Client.Connect());
                // The server side accepts and closes at once and the listener stops, so nothing is
                // listening when the client disconnects.
                listener.AcceptTcpClient().Close();
                listener.Stop();
                God.Server.Client.Disconnect();

                // Up to 300 ticks of 0.1 s wait until the reconnect view is open and its root is
                // loaded, because the button is looked up under that root.
                for (int frame = 0; frame < 300 && (!God.ViewManager.IsOpened(ViewKeys.RECONNECT_VIEW) || God.ViewManager.GetView(ViewKeys.RECONNECT_VIEW).ViewRoot == null); frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                Assert.True(God.ViewManager.IsOpened(ViewKeys.RECONNECT_VIEW));

                // A new listener on the same port lets the reconnect attempt succeed.
                listener = new TcpListener(IPAddress.Loopback, God.GamesToken.Port);
                listener.Start();
                UICamera.Click(God.ViewManager.GetView(ViewKeys.RECONNECT_VIEW).ViewRoot.transform.Find("ReconnectBtn").gameObject);
                // Up to 50 ticks wait until the Relogin request shows up among the queued or
                // written requests.
                for (int frame = 0; frame < 50 && Requests().Find(r => r.HandlerID == LoginService.OPERATION_ID_Relogin) == null; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                Assert.True(God.Server.Client.Connected);
                Assert.Equal(2, Requests().Find(r => r.HandlerID == LoginService.OPERATION_ID_Relogin).ID);
                Assert.False(God.ViewManager.IsOpened(ViewKeys.RECONNECT_VIEW));
            }
            finally
            {
                // By this point listener holds the second listener if it was made, otherwise the
                // first.
                listener.Stop();
                StopGame();
            }
        }

        [Fact]
        public void SoundEffectsThatHavePlayedGiveTheirSourceBackForTheNext()
        {
            GodSetup.Init();
            // The audio manager is built by hand and given one clip under the common click name.
            GodAudioManager manager = new GameObject("AudioManager").AddComponent<GodAudioManager>();
            God.AudioManager = manager;
            __GodAudioClip click = new GameObject("Click").AddComponent<__GodAudioClip>();
            click.audioClip = new AudioClip { name = GodAudioName.COMMON_CLICK };
            manager.AddClip(click);
            // Ten plays of the click, each followed by a 0.1 s tick.
            for (int i = 0; i < 10; i++)
            {
                God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
                EngineLoop.Tick(0.1f);
            }
            int sources = 0;
            foreach (Transform child in manager.transform)
            {
                if (child.name == "AudioSource")
                {
                    sources++;
                }
            }
            // One child named AudioSource after ten plays means each play reused the source an
            // earlier one gave back.
            Assert.Equal(1, sources);
        }
    }
}
