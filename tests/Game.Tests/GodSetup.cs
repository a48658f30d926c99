using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bralania.god.basal;
using bralania.god.main;
using dto;
using UnityEngine;

namespace Game.Tests
{
    /// <summary>
    /// God started as the game's entry starts it, and a fresh game context with the domain manager
    /// as the start leaves it; the config texts are served from memory and the owners a test needs
    /// are registered under their type, as the module configs register them.
    /// </summary>
    internal static class GodSetup
    {
        private class Driver : MonoBehaviour
        {
        }

        /// <summary>A MonoBehaviour whose fibers run on each EngineLoop.Tick.</summary>
        public static MonoBehaviour NewDriver()
        {
            return new GameObject("FiberDriver").AddComponent<Driver>();
        }

        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "GameTests_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>What God.AS loads, once the frames have run that its load takes.</summary>
        public static T Loaded<T>(CResult<T> result)
        {
            for (int frame = 0; frame < 10 && !result.IsFinished; frame++)
            {
                EngineLoop.Tick(1f / 30f);
            }
            return result.Result;
        }

        /// <summary>data/ of the checkout, found upwards from the test's folder.</summary>
        public static string DataPath()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(Path.Combine(dir.FullName, "data"), "Config")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "data");
        }

        /// <summary>
        /// What an earlier test's game leaves in statics, let go as God.Dispose lets it go between
        /// two runs of the game: the module events' handlers (its views' and handlers'), the
        /// message types it registered (a start registers them again) and the values parsed from
        /// its ValueConfig, so that each test reads its own.
        /// </summary>
        public static void Forget()
        {
            bralania.core.EventKeeper.DisposeAll();
            bralania.core.MessageMapping.Clear();
            typeof(God).GetField("valueProperties", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// God.Init and SetupUnityRoot as the game's entry runs them, with the asset folders under dir
        /// (or the streaming assets given).
        /// </summary>
        public static void Start(string dir, string streaming = null)
        {
            Application.SetPlatform(RuntimePlatform.WindowsPlayer);
            Application.SetPaths(dir, dir, streaming ?? dir + "/StreamingAssets");
            Application.SetVersion("1.0.0");
            Forget();
            God.Init();
            God.SetupUnityRoot(NewDriver());
        }

        public static void Init(params object[] domains)
        {
            Init(new Dictionary<string, string>(), domains);
        }

        public static void Init(Dictionary<string, string> configTexts, params object[] domains)
        {
            Init(null, configTexts, domains);
        }

        /// <summary>Init with the assets of data/: God.AS loads its views and the game's audio manager plays.</summary>
        public static void InitOnData(Dictionary<string, string> configTexts, params object[] domains)
        {
            Init(Path.Combine(DataPath(), "StreamingAssets"), configTexts, domains);
            God.AudioManager = Loaded(God.AS.Load<GameObject>("AudioManager", "AudioManager")).GetComponent<GodAudioManager>();
        }

        private static void Init(string streaming, Dictionary<string, string> configTexts, object[] domains)
        {
            Start(Path.GetTempPath(), streaming);
            God.Context.AddElement(typeof(DomainManager), new DomainManager());
            God.ConfigManager = new TextConfigManager(configTexts);
            foreach (object domain in domains)
            {
                God.RegisterDomain(domain.GetType(), domain);
            }
        }

        /// <summary>
        /// A server reply to operation op (100 is the result code of success) to a request that
        /// sent the values sent, handed on as GodServer does on receipt: a succeeded reply's DTO to
        /// DTOHandler, then the SO handler.
        /// </summary>
        public static void Deliver(SOHandler handler, int op, DTO body, int result = 100, params object[] sent)
        {
            GodResponse response = new GodResponse();
            response.HandlerID = op;
            response.Result = result;
            response.Body = body;
            response.Request = new GodRequest(null, null);
            response.Request.HandlerID = op;
            response.Request.ParamList.AddRange(sent);
            if (response.Succeed && body != null)
            {
                DTOHandler.HandleDTO(body);
            }
            if (handler != null)
            {
                handler.Handle(response);
            }
        }

        private class TextConfigManager : ConfigManager
        {
            private readonly Dictionary<string, string> texts;

            public TextConfigManager(Dictionary<string, string> texts)
            {
                this.texts = texts;
            }

            public CResult Init()
            {
                return new SimpleCResult(this);
            }

            public string GetConfigText(string name)
            {
                return texts[name];
            }

            public byte[] GetConfigBytes(string name)
            {
                return System.Text.Encoding.UTF8.GetBytes(texts[name]);
            }
        }
    }
}
