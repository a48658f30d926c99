/*
 * Holds the game's global state as static members of God: manager references, session and server
 * settings, and one AppContext that stores elements, services and event handlers under object
 * keys, mostly their types. Startup needs two calls. Init creates the context, asset storage,
 * events and a snapshot of Unity application values. SetupUnityRoot binds a MonoBehaviour, creates
 * the fiber manager and starts a fiber that keeps calling context.Update. Most static helpers
 * forward to the context, the fiber manager or ConfigManager, so those must be set first, and
 * Dispose tears storage, fibers, context and the global registries down again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
using bralania.core.channel;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.drama;
using bralania.god.common;

/// <summary>
/// 游戏上下文宿主，必须绑定在一个游戏物体上。
/// </summary>
public static class God
{
    /// <summary>
    /// Created by Init and set to null by Dispose; every helper that goes through Context needs it
    /// non-null.
    /// </summary>
    private static AppContext context;
    /// <summary>
    /// Created only in SetupUnityRoot; every RunFiber, StopFiber, PauseFiber and ResumeFiber call
    /// forwards to it.
    /// </summary>
    private static FiberManager fiberManager;
    private static GodEvents events;
    /// <summary>
    /// Lazy cache for GetPValue; Dispose sets it back to null so the next call parses ValueConfig
    /// again.
    /// </summary>
    private static bralania.core.Properties valueProperties;

    private static AssetStorage assetStorage = null;

    /// <summary>
    /// Starts from Time.timeScale when the type initializes; the TimeScale setter keeps it,
    /// Time.timeScale and the audio speed in step.
    /// </summary>
    private static float timeScale = Time.timeScale;

    /// <summary>
    /// 用户平台登录获得的Open ID.
    /// </summary>
    public static string OpenID { get; set; }
    /// <summary>
    /// 本地数据。可以用于保存用户一些数据。
    /// </summary>
    public static LocalData LocalData { get; set; }
    /// <summary>
    /// 服务器主机名
    /// </summary>
    public static string Host { get; set; }
    /// <summary>
    /// 服务器Port.
    /// </summary>
    public static int Port { get; set; }
    /// <summary>
    /// 在此游戏角色创建或者载入成功之后，此属性描述了是否已经有角色。
    /// </summary>
    public static bool HasRole { get; set; }

    public static bool NewPlayer { get; set; }

    public static bool AutoCreateRole { get; set; }

    /// <summary>
    /// 游戏资源路径等静态属性。
    /// </summary>
    public static GodPaths Paths { get; private set; }

    /// <summary>
    /// 是否正在战斗中
    /// </summary>
    public static bool IsInBattle { get; set; }

    public static bool DramaAndGuideEnable { get; set; }

    public static Camera MainCamera { get; set; }

    /// <summary>
    /// 游戏界面
    /// </summary>
    public static bralania.god.main.GodUI UI { get; set; }

    public static GodScreenRatioType ScreenRatioType { get; set; }

    public static int ResolutionW { get; set; }

    public static int ResolutionH { get; set; }

    public static string AccessServerHost { get; set; }
    public static string AccessServerName { get; set; }

    public static bralania.god.main.ChannelType ChannelType { get; set; }

    public static bralania.god.main.GamesToken GamesToken { get; set; }
    public static bralania.god.main.PFToken PFToken { get; set; }
    public static int ServerID { get; set; }

    public static bool ModuleConfigsOK { get; set; }
    
    public static bool EnablePay { get; set; }

    /// <summary>
    /// Unity内部值代理
    /// </summary>
    public static GodUnityValuesProxy UnityValues { get; private set; }

    public static AppContext Context
    {
        get
        {
            return context;
        }
    }

    public static AssetStorage AS
    {
        get
        {
            return assetStorage;
        }
    }
    /// <summary>
    /// 游戏图标管理器。
    /// </summary>
    public static IconManager IconManager { get; set; }
    /// <summary>
    /// 游戏声音管理器。
    /// </summary>
    public static bralania.god.main.AudioManager AudioManager { get; set; }
    /// <summary>
    /// 远程Sqlite数据库管理器。
    /// </summary>
    public static bralania.god.basal.RemoteDBManager RemoteDBManager { get; set; }
    /// <summary>
    /// 游戏配表管理器
    /// </summary>
    public static bralania.god.main.ConfigManager ConfigManager { get; set; }
    /// <summary>
    /// 战役管理器
    /// </summary>
    public static bralania.god.drama.DramaManager DramaManager { get; set; }
    /// <summary>
    /// 战役战斗管理器
    /// </summary>
    public static bralania.god.drama.DramaBattleManager DramaBattleManager { get; set; }
    /// <summary>
    /// 游戏引导管理器
    /// </summary>
    public static bralania.god.basal.GuideManager GuideManager { get; set; }

    public static MonoBehaviour UnityRoot { get; private set; }

    public static GodEvents Events
    {
        get
        {
            return events;
        }
    }

    /// <summary>
    /// Looked up in the context on every read instead of being stored, keyed by the ViewManager
    /// type.
    /// </summary>
    public static bralania.god.basal.ViewManager ViewManager
    {
        get
        {
            return God.Context.GetElement<bralania.god.basal.ViewManager>(typeof(bralania.god.basal.ViewManager));
        }
    }

    public static bralania.god.manor.ManorManager ManorManager { get; set; }

    public static bool SceneChanging { get; set; }

    //战斗
    public static bralania.god.battlestage.BattleStage CurrBattleStage
    {
        // Read fresh from the context on each access, keyed by typeof(BattleStage), so it follows
        // whatever stage is currently registered.
        get
        {
            return GetElement<bralania.god.battlestage.BattleStage>();
        }
    }

    /// <summary>
    /// 游戏配置设置
    /// </summary>
    public static bralania.god.battlestage.BattleSetting BattleSetting { get; set; }

    //时间播放速度,现在的作用是给战斗加速.
    public static float TimeScale
    {
        get
        {
            return timeScale;
        }
        set
        {
            // Zero or negative speeds are clamped to 0.1, so setting -1 stores 0.1 instead of
            // pausing time with a scale of 0.
            if (value <= 0) { value = 0.1f; }
            // Only a real change reaches Unity and audio, so setting the current value again does
            // nothing; a changing set needs AudioManager assigned, or the AudioSpeed write throws
            // NullReferenceException.
            if (timeScale != value)
            {
                timeScale = value;
                Time.timeScale = timeScale;
                AudioManager.AudioSpeed = timeScale;
            }
        }
    }

    public static GodAppVer AppVer { get; private set; }

    /// <summary>
    /// 资源版本.
    /// </summary>
    public static int AssetVer { get; set; }

    public static GodPlatform Platform
    {
        get
        {
            // Reads the platform snapshot taken in Init, so UnityValues must exist first; Windows
            // and macOS editors and desktop players map to W, Android to A and iPhone to I.
            if (UnityValues.platform == RuntimePlatform.WindowsEditor ||
                UnityValues.platform == RuntimePlatform.OSXEditor ||
                UnityValues.platform == RuntimePlatform.WindowsPlayer ||
                UnityValues.platform == RuntimePlatform.OSXPlayer)
            {
                return GodPlatform.W;
            }
            else if (UnityValues.platform == RuntimePlatform.Android)
            {
                return GodPlatform.A;
            }
            else if (UnityValues.platform == RuntimePlatform.IPhonePlayer)
            {
                return GodPlatform.I;
            }

            // Any other runtime platform also falls back to W.
            return GodPlatform.W;
        }
    }

    /// <summary>
    /// Each overload forwards to fiberManager, so SetupUnityRoot must have run; the returned id is
    /// what StopFiber, PauseFiber and ResumeFiber take.
    /// </summary>
    public static uint RunFiber(IEnumerator runable, float delay = 0)
    {
        return fiberManager.RunFiber(runable, delay);
    }
    public static uint RunFiber(System.Func<IEnumerator> func, float delay = 0)
    {
        return fiberManager.RunFiber(func, delay);
    }
    public static uint RunFiber<TP1>(System.Func<TP1, IEnumerator> func, TP1 param1, float delay = 0)
    {
        return fiberManager.RunFiber(func, param1, delay);
    }
    public static uint RunFiber<TP1, TP2>(System.Func<TP1, TP2, IEnumerator> func, TP1 param1, TP2 param2, float delay = 0)
    {
        return fiberManager.RunFiber(func, param1, param2, delay);
    }
    public static uint RunFiber<TP1, TP2, TP3>(System.Func<TP1, TP2, TP3, IEnumerator> func, TP1 param1, TP2 param2, TP3 param3, float delay = 0)
    {
        return fiberManager.RunFiber(func, param1, param2, param3, delay);
    }
    public static bool StopFiber(uint id)
    {
        return fiberManager.StopFiber(id);
    }
    public static bool PauseFiber(uint id)
    {
        return fiberManager.PauseFiber(id);
    }
    public static bool ResumeFiber(uint id)
    {
        return fiberManager.ResumeFiber(id);
    }

    public static void ResetTimeScale()
    {
        // Goes through the TimeScale setter, so Time.timeScale and AudioSpeed change only when the
        // scale was not already 1.
        TimeScale = 1;
    }

    /// <summary>
    /// Binds the MonoBehaviour that hosts fibers and starts the endless UpdateContext loop; calling
    /// it again replaces fiberManager and starts another loop on the new manager.
    /// </summary>
    public static void SetupUnityRoot(MonoBehaviour unityRoot)
    {
        UnityRoot = unityRoot;
        fiberManager = FiberManager.Create(unityRoot);
        // The loop reaches its first context.Update only after a yield, so Init must have created
        // context by then.
        RunFiber(UpdateContext());
    }

    /// <summary>
    /// Must run before Platform, Paths, AppVer or any context helper; each call builds a new
    /// context, asset storage and event set and resets session flags such as OpenID, HasRole and
    /// ModuleConfigsOK to their defaults.
    /// </summary>
    public static void Init()
    {
        UnityValues = new GodUnityValuesProxy();
        // AppVer is parsed from Application.version, split on '.'.
        AppVer = GodAppVer.ForString(UnityValues.version, '.');
        Paths = new GodPaths(UnityValues);
        Paths.PrintDebug();

        OpenID = string.Empty;
        HasRole = false;
        SceneChanging = false;

        context = new AppContextImpl();
        assetStorage = new AssetStorage();
        IsInBattle = false;
        events = new GodEvents();
        DramaAndGuideEnable = true;
        AutoCreateRole = false;
        ModuleConfigsOK = false;
        EnablePay = true;
    }

    /// <summary>
    /// Frees asset storage, fibers and context and resets AssetVer to 0. It also clears the global
    /// EventKeeper and MessageMapping state so a later Init starts from empty registries, and drops
    /// valueProperties so GetPValue reloads.
    /// </summary>
    public static void Dispose()
    {
        Debug.Log("开始销毁游戏上下文...\n");
        assetStorage.Dispose();
        assetStorage = null;
        fiberManager.Dispose();
        context.Dispose();
        context = null;
        AssetVer = 0;
        bralania.core.EventKeeper.DisposeAll();
        bralania.core.MessageMapping.Clear();
        valueProperties = null;
        Debug.Log("销毁游戏上下文完毕.\n");
        
    }

    public static bralania.god.basal.GodServer Server
    {
        get
        {
            // GodServer is fetched from the context by its type on each access, not cached.
            return Context.GetElement<bralania.god.basal.GodServer>(typeof(bralania.god.basal.GodServer));
        }
    }
    /// <summary>
    /// 此方法根据传入的Key和类型返回一个游戏元素。
    /// </summary>
    public static T GetElement<T>(System.Object key) where T : bralania.core.Element
    {
        return Context.GetElement<T>(key);
    }

    /// <summary>
    /// 此方法根据类型返回一个默认的游戏元素，如果此类型不存在默认元素，将会返回空。
    /// </summary>
    public static T GetElement<T>() where T : bralania.core.Element
    {
        return Context.GetElement<T>(typeof(T));
    }

    /// <summary>
    /// Same lookup as the parameterless GetElement: the key is typeof(T), which matches the
    /// runtime-type key AddService stores when T is exactly that type.
    /// </summary>
    public static T GetService<T>() where T : bralania.god.basal.Service
    {
        System.Type key = typeof(T);
        return Context.GetElement<T>(key);
    }

    /// <summary>
    /// 此方法为游戏上下文添加一个事件处理器。
    /// </summary>
    public static void AddEventHandler(bralania.god.basal.GodEventHandler eventHandler)
    {
        // Keyed by the handler's runtime type, not by GodEventHandler.
        Context.AddElement(eventHandler.GetType(), eventHandler);
    }
    /// <summary>
    /// 此方法为游戏上下文添加一个服务。
    /// </summary>
    public static void AddService(bralania.god.basal.Service service)
    {
        // Keyed by the service's runtime type, so GetService<T> reaches it when T is that concrete
        // type.
        Context.AddElement(service.GetType(), service);
    }
    /// <summary>
    /// 此方法为游戏上下文添加一个游戏元素。
    /// </summary>
    public static void AddElement(System.Object key, bralania.core.Element element)
    {
        Context.AddElement(key, element);
    }

    /// <summary>
    /// 此方法从游戏元素上下文中删除一个游戏元素。
    /// </summary>
    public static bralania.core.Element RemoveElement(System.Object key)
    {
        return Context.RemoveElement(key);
    }
    /// <summary>
    /// 此方法从上下文中删除一个游戏组件，如果此组件不存在，将会返回空。
    /// </summary>
    public static T RemoveElement<T>(System.Object key) where T : bralania.core.Element
    {
        return Context.RemoveElement<T>(key);
    }

    /// <summary>
    /// The config work happens only while this enumerator is iterated, for example by passing it to
    /// RunFiber.
    /// </summary>
    public static IEnumerator AppendConfig(bralania.god.basal.Config config)
    {
        yield return config.DoConfig();
    }

    public static bool RegisterDomain(System.Object key, System.Object domain)
    {
        // Needs a DomainManager registered in the context under its type, like GetDomain below.
        return Context.GetElement<DomainManager>(typeof(DomainManager)).RegisterDomain(key, domain);
    }

    public static T GetDomain<T>(System.Object key)
    {
        return Context.GetElement<DomainManager>(typeof(DomainManager)).GetDomain<T>(key);
    }

    public static T GetDomain<T>()
    {
        // Uses the type itself as the domain key, matching RegisterDomain calls that pass
        // typeof(T).
        return GetDomain<T>(typeof(T));
    }

    public static void FullGC()
    {
        Debug.Log("FullGC()");
        // Unloads Unity assets that nothing references, then forces a full managed garbage
        // collection.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public static void ReStartGame()
    {
        // Loads the scene by the name MainScene, which must be included in the build for the load
        // to succeed.
        Application.LoadLevel("MainScene");
    }

    public static string GetConfigText(string name)
    {
        return ConfigManager.GetConfigText(name);
    }

    public static T JsonToObject<T>(string json)
    {
        return JsonUtil.ToObject<T>(json);
    }

    public static System.ArraySegment<byte> GetConfigBytes(string name)
    {
        byte[] data = ConfigManager.GetConfigBytes(name);
        // Wraps the whole array; a null result from ConfigManager makes the ArraySegment
        // constructor throw ArgumentNullException.
        return new System.ArraySegment<byte>(data);
    }

    /// <summary>
    /// Loops for as long as its fiber lives; because of the two yields, context.Update runs on
    /// every second resume, not on every one.
    /// </summary>
    private static IEnumerator UpdateContext()
    {
        while (true)
        {
            yield return null;
            context.Update();
            yield return null;
        }
    }

    public static bralania.core.Properties GetPValue()
    {
        // Parses ValueConfig once. Any exception, including one from a null ConfigManager, falls
        // back to empty Properties, and that fallback is cached, so later calls do not retry until
        // Dispose clears it.
        if (valueProperties == null)
        {
            try
            {
                valueProperties = new bralania.core.Properties(GetConfigText("ValueConfig"));
            }
            catch (System.Exception)
            {
                valueProperties = new bralania.core.Properties(string.Empty);
            }
        }

        return valueProperties;
    }
}
/// <summary>
/// 内部Unity的一些值。必须在主线程调用。
/// </summary>
public class GodUnityValuesProxy
{
    /// <summary>
    /// Copies the Application values once, so later reads are plain properties that no longer call
    /// into Unity.
    /// </summary>
    public GodUnityValuesProxy()
    {
        this.platform = Application.platform;
        this.dataPath = Application.dataPath;
        this.persistentDataPath = Application.persistentDataPath;
        this.streamingAssetsPath = Application.streamingAssetsPath;
        this.version = Application.version;
    }

    public RuntimePlatform platform { get; private set; }
    public string dataPath { get; private set; }
    public string persistentDataPath { get; private set; }
    public string streamingAssetsPath { get; private set; }
    /// <summary>
    /// 注意，此版本号是Unity的版本号。
    /// </summary>
    public string version { get; private set; }
}
