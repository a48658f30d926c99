/*
 * Runs the whole path from login to the manor as one fiber started in Start. Without a role it
 * first shows the create-role panel and polls until creation succeeds. It then shows the loading
 * bar, requests the game data, loads the icons, processes the data and remote DB, and creates the
 * drama and guide managers. On a first run with drama enabled, the opening drama takes over the
 * screen and the manor loads while it plays; otherwise the manor loads directly and the background
 * fades out. Finally it mounts the manor UI, waits for naming if needed, signals entry and
 * destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using dto;
using bralania.god.basal;
using bralania.god.server;
using bralania.god.manor;
using bralania.god.main;
using bralania.god.common;
using bralania.god.drama;


class LoadingController : MonoBehaviour {

    /// <summary>
    /// PlayerPrefs key for how long the last load took, reused as the duration of the next progress
    /// bar.
    /// </summary>
    const string LOADING_TIME_KEY_1 = "LOADING_TIME_KEY_1";

    public Camera mainCamera;
    public GameObject loadingUI;
    public GameObject loadingBg;
    public List<GameObject> uiPanelList;

    /// <summary>
    /// Filled by LoadGameCallback, then consumed and cleared by InitGameData; null means the data
    /// has not arrived yet.
    /// </summary>
    private GameDTO gameDTO;

    static Logger log = LogContext.GetLogger("LoadingController");


    void Start(){
        God.RunFiber(DoLoad());
    }

    IEnumerator DoLoad() {

        log.Debug("Start load game...");

        // Captured before role creation below sets HasRole to true.
        God.NewPlayer = !God.HasRole;
        if(!God.HasRole){
            var result1 = God.AS.Load<GameObject>(MainAssetBundleName.LOGIN, "CreateRolePanel");
            yield return result1;
            GodUnityUtil.AddChildAndReset(result1.Result, null);

            var createRoleCtrl = result1.Result.GetComponent<CreateRoleController>();
            // Checked every half second; the panel is released only after creation succeeds.
            while(!createRoleCtrl.CreateSucceed){
                yield return new WaitForSeconds(0.5f);
            }
            God.AS.Back(result1.Result);
        }

        loadingUI.SetActive(true);

        float loadingTime;
        // Example: a saved 0.4 s clamps to 1 s and 45 s clamps to 30 s; with no saved time, mobile
        // uses 5 s and other platforms 2 s.
        if (PlayerPrefs.HasKey(LOADING_TIME_KEY_1)) {
            loadingTime = PlayerPrefs.GetFloat(LOADING_TIME_KEY_1);
            loadingTime = Mathf.Clamp(loadingTime, 1f, 30f);
        } else if (Application.platform == RuntimePlatform.Android) {
            loadingTime = 5f;
        } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
            loadingTime = 5f;
        } else {
            loadingTime = 2f;
        }
        // The bar runs in its own fiber from this point, apart from the real work, and is awaited
        // only once the manor is ready.
        CResult progressResult1 = RunProgress(loadingTime);

        float loadingStartTime1 = Time.unscaledTime;
        while(!God.ModuleConfigsOK) yield return null;
        // LoadGame is sent only after the module configs are ready; its answer comes through
        // LoadGameCallback and is awaited inside InitGameData.
        God.GetService<PlayerService>().LoadGame(LoadGameCallback);

        var loadIconResult = God.AS.Load<GameObject>(MainAssetBundleName.ICON, "IconStorage");
        while(!loadIconResult.IsFinished) yield return null;
        God.IconManager = loadIconResult.Result.GetComponent<GodIconManager>();

        yield return null;

        yield return InitGameData();
        var loadDBResult = God.RemoteDBManager.LoadRemoteDB(Enums.GetValues<RemoteDBType>());
        yield return loadDBResult;
        // A failed load opens the offline view, as a failed LoadGame does, so the drama and guide
        // below never start from, and save over, an empty cache.
        if (loadDBResult.IsError) {
            God.ViewManager.OpenView(ViewKeys.OFF_LINE_VIEW);
            yield break;
        }

        // 取得DRAMA管理器
        God.DramaManager = DramaManager.Create();
        God.GuideManager = GuideManager.Create();

        MainEventsEx.GetMainEvents(God.Context).onGameInitCompleted.Trigger(this, null);

        // Only when this is not the first run do drama and guide start here; a first run starts
        // them after the loading UI is released.
        if(God.DramaAndGuideEnable && !God.DramaManager.First){
            God.DramaManager.Start();
            God.GuideManager.Start();
        }

        if(God.DramaAndGuideEnable && God.DramaManager.First){

            // Measured from just before the wait on module configs, so the next bar's duration
            // follows this load.
            PlayerPrefs.SetFloat(LOADING_TIME_KEY_1, Time.unscaledTime - loadingStartTime1);

            yield return progressResult1;

            God.AS.Back(loadingUI);

            God.AS.Back(loadingBg);

            God.DramaManager.Start();
            God.GuideManager.Start();
            God.AudioManager.PlayMusic(GodAudioName.SILENCE, loop: true);

            yield return Catcher.ForEvent<object, Drama>(God.Events.Drama.onAfterDrama)
                .SetValidator(e => e.Sender.ID == 2223);
                
            // The manor starts loading after drama 2223 ends and is awaited only after drama 2293
            // ends, so the load overlaps that stretch of drama.
            var loadManorResult2 = LoadManorInDrama();

            // 剧情ID，进入庄园
            yield return Catcher.ForEvent<object, Drama>(God.Events.Drama.onAfterDrama)
                .SetValidator(e => e.Sender.ID == 2293);

            yield return loadManorResult2;

            God.AudioManager.PlayMusic("ManorBGM1", loop: false);

        }else{
            var loadManorResult = God.AS.Load<GameObject>(ManorAssetBundleName.BASIC, "Manor");
            yield return loadManorResult;
            var manorManager = ManorManager.Create();
            manorManager.Init(loadManorResult.Result);
            God.ManorManager = manorManager;
            
            PlayerPrefs.SetFloat(LOADING_TIME_KEY_1, Time.unscaledTime - loadingStartTime1);
            yield return progressResult1;

            yield return new WaitForSeconds(0.5f);
            God.AS.Back(loadingUI);

            var bgSprite = loadingBg.GetComponent<SpriteRenderer>();
            var oc = bgSprite.color;
            var tc = new Color(0.5f, 0.5f, 0.5f, 0f);
            var divs = 20f;
            // Twenty-one steps, i from 0 to 20, blend the background from its own colour to a
            // transparent grey.
            for(var i = 0; i <= divs; ++i){
                bgSprite.color = Color.Lerp(oc, tc, i / divs);
                yield return 2;
            }

            God.AS.Back(loadingBg);

            God.AudioManager.PlayMusic("ManorBGM1", loop: false);
        }
        

        var manorUIResult = God.AS.Load<GameObject>(ManorAssetBundleName.UI, "ManorUI");
        yield return manorUIResult;
        var manorUIContainer = GameObject.Find("ManorUIPanel");
        GodUnityUtil.AddChildAndReset(manorUIResult.Result, manorUIContainer);

        // Panels get consecutive depths from 20000 upward in GetComponentsInChildren order,
        // inactive ones included.
        var depth = 20000;
        foreach(var panel in manorUIResult.Result.GetComponentsInChildren<UIPanel>(true)){
            panel.depth = depth++;
        }

        // 第一次进庄园，需要等到引导完成
        if(God.DramaAndGuideEnable && God.DramaManager.First){
            yield return Catcher.ForEvent<object, DramaGroup>(God.Events.Drama.onAfterGroup)
                .SetValidator(e => e.Sender.ID == 1);
        }

        if (!DomainUtil.Player.HasName()) {
            God.ViewManager.OpenView(ViewKeys.PLAYER_CREATE_NAME_VIEW);
            yield return Catcher.ForEvent(PlayerEventsEX.GetPlayerEvents(God.Context).onCreateNameSucc);
        }

        MainEventsEx.GetMainEvents(God.Context).onWillEnterManor.Trigger(this, null);

        // Destroyed only after the enter-manor event, which ends the loading flow.
        Destroy(gameObject);

        God.FullGC();
    }

    void LoadGameCallback(GodResponse response) {
        if (response.Succeed) {
            gameDTO = response.GetDTO<GameDTO>();
        } else {
            God.ViewManager.OpenView(ViewKeys.OFF_LINE_VIEW);
        }
    }

    /// <summary>
    /// Spins every frame until LoadGameCallback succeeds; a failed LoadGame opens the offline view,
    /// whose button starts the game again.
    /// </summary>
    IEnumerator InitGameData() {
        while(gameDTO == null) yield return null;
        yield return GameDataProcessor.Ins.Process(gameDTO);
        MainEventsEx.GetMainEvents(God.Context).onGameInitDataLoaded.Trigger(this, null);
        gameDTO = null;
    }

    /// <summary>
    /// Wraps the bar run as a CResult that the caller can yield on later; count splits the time
    /// into equal runs.
    /// </summary>
    CResult RunProgress(float loadingTime, int count=1) {
        var result = new SimpleCResult();
        God.RunFiber(DoRunProgress(loadingTime, count, result));
        return result;
    }

    IEnumerator DoRunProgress(float loadingTime, int count, SimpleCResult result) {
        var loadingUIController = loadingUI.GetComponent<LoadingUIController>();
        yield return loadingUIController.Run(loadingTime, count);
        result.SetSucceed();
    }

    /// <summary>
    /// Wraps the manor load as a CResult so that it can start during the drama and be awaited
    /// later.
    /// </summary>
    CResult LoadManorInDrama() {
        var result = new SimpleCResult();
        God.RunFiber(DoLoadManorInDrama(result));
        return result;
    }

    IEnumerator DoLoadManorInDrama(SimpleCResult result) {
        var loadManorResult = God.AS.Load<GameObject>(ManorAssetBundleName.BASIC, "Manor");
        yield return loadManorResult;
        var manorManager = ManorManager.Create();
        manorManager.Init(loadManorResult.Result);
        God.ManorManager = manorManager;
        result.SetSucceed();
    }
}
