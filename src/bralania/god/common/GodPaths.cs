using UnityEngine;

namespace bralania.god.common
{
    public sealed class GodPaths
    {
        public GodPaths(GodUnityValuesProxy unityValues)
        {
            if (God.Platform == GodPlatform.W)
            {
                // On W the global assets are read straight from streaming assets, the platform
                // assets sit in a subfolder of it, and only updates, uLua and System live under
                // persistent data; AssetSource is the same folder as AssetGlobal.
                AssetGlobal = unityValues.streamingAssetsPath;
                AssetPlatform = AssetGlobal + "/StandaloneWindows";
                AssetPlatformUpdate = unityValues.persistentDataPath + "/StandaloneWindowsUpdate";
                AssetSource = AssetGlobal;
                ULua = unityValues.persistentDataPath + "/uLua";
                System = unityValues.persistentDataPath + "/System";
            }
            else if (God.Platform == GodPlatform.A)
            {
                // On A the global and platform asset folders live under persistent data, while
                // AssetSource stays at streaming assets.
                AssetGlobal = unityValues.persistentDataPath + "/AssetGlobal";
                AssetPlatform = unityValues.persistentDataPath + "/AssetAndroid";
                AssetPlatformUpdate = unityValues.persistentDataPath + "/AssetAndroidUpdate";
                AssetSource = unityValues.streamingAssetsPath;
                ULua = unityValues.persistentDataPath + "/uLua";
                System = unityValues.persistentDataPath + "/System";
            }
            else if (God.Platform == GodPlatform.I)
            {
                // Same layout as A, with iOS-named platform folders.
                AssetGlobal = unityValues.persistentDataPath + "/AssetGlobal";
                AssetPlatform = unityValues.persistentDataPath + "/AssetiOS";
                AssetPlatformUpdate = unityValues.persistentDataPath + "/AssetiOSUpdate";
                AssetSource = unityValues.streamingAssetsPath;
                ULua = unityValues.persistentDataPath + "/uLua";
                System = unityValues.persistentDataPath + "/System";
            }
            else
            {
                // global:: is needed because the System property below hides the System namespace
                // inside this class.
                throw new global::System.NotSupportedException("不支持的平台!!");
            }
        }
        public string AssetGlobal { get; private set; }
        public string AssetGlobalWWW
        {
            get
            {
                // All three platforms use the same prefix; the throw covers any other platform
                // value.
                if (God.Platform == GodPlatform.W) { return "file://" + AssetGlobal; }
                if (God.Platform == GodPlatform.A) { return "file://" + AssetGlobal; }
                if (God.Platform == GodPlatform.I) { return "file://" + AssetGlobal; }
                throw new global::System.NotSupportedException("不支持的平台!!");
            }
        }
        public string AssetPlatformUpdate { get; private set; }
        public string AssetPlatform { get; private set; }
        public string AssetPlatformWWW
        {
            get
            {
                if (God.Platform == GodPlatform.W) { return "file://" + AssetPlatform; }
                if (God.Platform == GodPlatform.A) { return "file://" + AssetPlatform; }
                if (God.Platform == GodPlatform.I) { return "file://" + AssetPlatform; }
                throw new global::System.NotSupportedException("不支持的平台!!");
            }
        }
        public string AssetSource { get; private set; }
        public string AssetSourceWWW
        {
            get
            {
                if (God.Platform == GodPlatform.W) { return "file://" + AssetSource; }
                if (God.Platform == GodPlatform.A) { return AssetSource; }
                if (God.Platform == GodPlatform.I) { return "file://" + AssetSource; }
                throw new global::System.NotSupportedException("不支持的平台!!");
            }
        }
        public string ULua { get; private set; }
        public string ULuaWWW
        {
            get
            {
                if (God.Platform == GodPlatform.W) { return "file://" + ULua; }
                if (God.Platform == GodPlatform.A) { return "file://" + ULua; }
                if (God.Platform == GodPlatform.I) { return "file://" + ULua; }
                throw new global::System.NotSupportedException("不支持的平台!!");
            }
        }
        public string System { get; private set; }
        public string SystemWWW
        {
            get
            {
                if (God.Platform == GodPlatform.W) { return "file://" + System; }
                if (God.Platform == GodPlatform.A) { return "file://" + System; }
                if (God.Platform == GodPlatform.I) { return "file://" + System; }
                throw new global::System.NotSupportedException("不支持的平台!!");
            }
        }
        /// <summary>
        /// Reads every WWW getter, so it throws on an unsupported platform just as they do; the tab
        /// counts only line up the labels in the log.
        /// </summary>
        public void PrintDebug()
        {
            Debug.Log("GodPaths---------------------------------------\n");
            Debug.LogFormat("AssetGlobal\t\t: {0}\n", AssetGlobal);
            Debug.LogFormat("AssetGlobalWWW\t\t: {0}\n", AssetGlobalWWW);
            Debug.LogFormat("AssetPlatform\t\t: {0}\n", AssetPlatform);
            Debug.LogFormat("AssetPlatformWWW\t: {0}\n", AssetPlatformWWW);
            Debug.LogFormat("AssetSource\t\t: {0}\n", AssetSource);
            Debug.LogFormat("AssetSourceWWW\t\t: {0}\n", AssetSourceWWW);
            Debug.LogFormat("ULua\t\t\t\t: {0}\n", ULua);
            Debug.LogFormat("ULuaWWW\t\t\t: {0}\n", ULuaWWW);
            Debug.LogFormat("System\t\t\t\t: {0}\n", System);
            Debug.LogFormat("SystemWWW\t\t\t: {0}\n", SystemWWW);
            Debug.Log("GodPaths---------------------------------------\n");
        }
    }
}
