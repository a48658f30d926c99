// Stands in for Unity's UnityEngine.Application: the paths, platform and version that the player
// program sets (SetPaths, SetPlatform, SetVersion), LoadLevel (at the start of the next frame the
// scene's objects but those kept by DontDestroyOnLoad are destroyed and LevelLoader is called so the
// player sets the scene up again) and Quit (isQuitting turns true; the player stops its loop).
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11
    }

    public sealed class Application
    {
        private static RuntimePlatform mPlatform = RuntimePlatform.WindowsPlayer;
        private static string mDataPath = "";
        private static string mPersistentDataPath = "";
        private static string mStreamingAssetsPath = "";
        private static string mVersion = "";

        // LoadLevel 时由引擎调用, 参数为关卡名; 玩家程序在此重新搭建场景
        public static Action<string> LevelLoader;

        public static bool isQuitting { get; private set; }

        public static RuntimePlatform platform
        {
            get { return mPlatform; }
        }

        public static string dataPath
        {
            get { return mDataPath; }
        }

        public static string persistentDataPath
        {
            get { return mPersistentDataPath; }
        }

        public static string streamingAssetsPath
        {
            get { return mStreamingAssetsPath; }
        }

        public static string version
        {
            get { return mVersion; }
        }

        public static void SetPaths(string dataPath, string persistentDataPath, string streamingAssetsPath)
        {
            mDataPath = dataPath;
            mPersistentDataPath = persistentDataPath;
            mStreamingAssetsPath = streamingAssetsPath;
        }

        public static void SetPlatform(RuntimePlatform platform)
        {
            mPlatform = platform;
        }

        public static void SetVersion(string version)
        {
            mVersion = version;
        }

        public static void LoadLevel(string name)
        {
            Scene.RequestLevel(name);
        }

        public static void Quit()
        {
            isQuitting = true;
        }
    }
}
