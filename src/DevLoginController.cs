/*
 * Offers a developer login panel drawn with immediate-mode GUI. Once game initialisation has run,
 * it restores or seeds the account id, host and port and lets them be edited. An enter button
 * connects straight to the game server and authorises. A successful login saves the three values
 * to PlayerPrefs and raises the login-success event. It can then create a male role automatically,
 * and finally it activates the game loader and destroys itself. The gameInitiatorOK and
 * authorizeStart flags hide the panel until initialisation finishes and while an authorisation is
 * in flight.
 */
using System;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.main;
using System.Collections;
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using dto;

/**
* 授权验证
**/
[System.Obsolete("请使用 AuthEntry 类")]
class DevLoginController : MonoBehaviour {
    public GameObject operationContainer;
    public GameObject entryContainer;
    public GameObject entryLabel;
    public GameObject entryListContainer;
    public GameObject gameLoader;

    static readonly string OPEN_ID_KEY = "LAST_DEV_OPEN_ID_KEY";
    static readonly string HOST_KEY = "LAST_DEV_LOGIN_HOST_KEY";
    static readonly string PORT_KEY = "LAST_DEV_LOGIN_PORT_KEY";

    /// <summary>
    /// Flipped by the open button; the edit fields are drawn only while it is true.
    /// </summary>
    bool devLogin = false;
    /// <summary>
    /// True for the whole Authorized run and cleared on each exit path, which hides the panel
    /// meanwhile.
    /// </summary>
    bool authorizeStart = false;
    bool gameInitiatorOK = false;
    /// <summary>
    /// Set by CreateRoleCallback; Authorized polls these two flags once per frame.
    /// </summary>
    bool createRoleOK = false;
    bool createRoleFailed = false;

    void Awake() {
        GameInitiator.Init(() => {

            if (PlayerPrefs.HasKey(OPEN_ID_KEY)) {
                God.OpenID = PlayerPrefs.GetString(OPEN_ID_KEY);
            } else {
                // A new id is the time value reduced modulo 100000000000, so it has at most 11
                // digits.
                God.OpenID = (Times.GetTime(DateTime.Now)%100000000000).ToString();
            }

            if (PlayerPrefs.HasKey(HOST_KEY)) {
                God.Host = PlayerPrefs.GetString(HOST_KEY);
            } else {
                // Mobile builds and desktop builds start from different default hosts and ports.
                if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
                    God.Host = "203.0.113.10";
                }else{
                    God.Host = "192.168.1.10";
                }
            }

            if (PlayerPrefs.HasKey(PORT_KEY)) {
                God.Port = PlayerPrefs.GetInt(PORT_KEY);
            } else {
                if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
                    God.Port = 16810;
                }else{
                    God.Port = 16800;
                }
            }

            gameInitiatorOK = true;
        });
    }

    void Start() {
        UIEventListener.Get(entryContainer).onClick = EntryContainerClickHandler;
    }

    void OnGUI() {

        if (!gameInitiatorOK || authorizeStart) return;

        // The toggle button sits in the bottom-left corner, a quarter of the screen wide and a
        // fifth high.
        if (GUI.Button(new Rect(1, Screen.height - Screen.height * 0.2f, Screen.width * 0.25f, Screen.height * 0.2f), "打开登录界面")) {
            devLogin = !devLogin;
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        }

        if (devLogin) {
            // 计算好布局位置
            var buttonLayout = GUILayout.MaxHeight(Screen.height * 0.68f / 3.5f);
            var labelLayout0 = GUILayout.MaxWidth(110);
            var labelLayout1 = new GUILayoutOption[] { GUILayout.MaxWidth(10000), buttonLayout };

            GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height * 0.7f));
            GUILayout.BeginHorizontal();
            GUILayout.Label("账号:", labelLayout0);
            // The fields write straight into God, so edits take effect without a confirm step.
            God.OpenID = GUILayout.TextField(God.OpenID, labelLayout1);
            if (GUILayout.Button("新号", buttonLayout, GUILayout.MinWidth(Screen.width * 0.15f))) {
                // Unlike the startup default, this id is not reduced modulo, so it keeps every
                // digit of the time value.
                God.OpenID = Times.GetTime(DateTime.Now).ToString();
            }
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            GUILayout.Label("Host:", labelLayout0);
            God.Host = GUILayout.TextField(God.Host, labelLayout1);
            // Text that is empty, not an integer or too large throws and is ignored, so God.Port
            // keeps its last valid value.
            try {
                God.Port = Convert.ToInt32(GUILayout.TextField(God.Port + "", buttonLayout, GUILayout.Width(200)));
            } catch (Exception) {
            }
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            // Same as the next button, except that it also turns off drama and guide for the
            // session.
            if (GUILayout.Button("直接进入(无剧情)", GUILayout.MinWidth(Screen.width * 0.2f), buttonLayout)) {
                God.DramaAndGuideEnable = false;
                God.AutoCreateRole = true;
                God.AudioManager.PlayAudio(GodAudioName.COMMON_ENTER, false);
                God.RunFiber(Authorized());
            }
            if (GUILayout.Button("直接进入", GUILayout.MinWidth(Screen.width * 0.2f), buttonLayout)) {
                God.AutoCreateRole = true;
                God.AudioManager.PlayAudio(GodAudioName.COMMON_ENTER, false);
                God.RunFiber(Authorized());
            }

            if (GUILayout.Button("测试")) {
                God.RunFiber(TestGetAllEntries());
            }
            GUILayout.EndHorizontal();

            GUILayout.EndArea();
        }
    }

    /// <summary>
    /// Sets the access server fields in God, calls GamesAuth and logs either an error or the
    /// returned ticket.
    /// </summary>
    IEnumerator TestGetAllEntries(){
        God.AccessServerHost = "http://192.168.1.155:8380";
        God.AccessServerName = "god_access";

        var pfToken = "YOUR_PF_TOKEN";
        var pf = "bralania";

        var result = God.GetService<AccessService>().GamesAuth(1, pfToken);
        yield return result;
        
        if(result.IsError)
        {
            Debug.Log(" --->>> error");
        }
        else{
            var dto = result.Result;
            Debug.Log(dto.result);
            Debug.Log(" ----->>>> "+dto.body.ticket);
        }
    }


    public void UpdateData(GameZone zone) {

    }

    public void UpdateEntryInfo(GameEntry entry) {

    }

    public void LoginBtnClickHandler() {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_ENTER, false);
        God.RunFiber(Authorized());
    }

    /// <summary>
    /// Fills the entry list with ten sample ONLINE and IDLE entries, ids 0 to 9, and uses the same
    /// list for both the recent and full views.
    /// </summary>
    private void EntryContainerClickHandler(GameObject obj) {
        entryListContainer.SetActive(true);
        var entryList = new List<GameEntry>();
        for (int i = 0; i < 10; i++) {
            var entry = GameEntry.ForValues(i, "潮汐猎人", EntryState.ONLINE, OnlineType.IDLE);
            entryList.Add(entry);
        }
        entryListContainer.GetComponent<EntryListController>().UpdateLateEntryList(entryList);
        entryListContainer.GetComponent<EntryListController>().UpdateEntryList(entryList);
    }

    IEnumerator Authorized() {
        
        // The typed host and port are copied to the client before any connect attempt.
        God.Server.Client.Host = God.Host;
        God.Server.Client.Port = God.Port;
        // The dev login has no access server, so its token carries the typed address and no
        // ticket or key.
        God.GamesToken = GamesToken.ForValue(God.Host, God.Port, string.Empty, string.Empty);

        authorizeStart = true;

        // Connect is tried only when the client is not already connected; a failed connect clears
        // authorizeStart so the panel returns.
        if (!God.Server.Client.Connected && !God.Server.Client.Connect()) {
            authorizeStart = false;
            yield break;
        }

        var result = God.Server.Authorized();
        yield return result;
        if (result.IsError) {
            authorizeStart = false;
            yield break;
        }

        // Saved only after authorisation succeeds, so a failed host or port never replaces the
        // last one that worked.
        PlayerPrefs.SetString(OPEN_ID_KEY, God.OpenID);
        PlayerPrefs.SetString(HOST_KEY, God.Host);
        PlayerPrefs.SetInt(PORT_KEY, God.Port);

        // Nor has it a platform account: local data is keyed by the OpenID alone.
        God.PFToken = PFToken.ForValues(0, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty);
        MainEventsEx.GetMainEvents(God.Context).onLoginSuccessd.Trigger(this, null);

        // Automatic creation always uses a male role and waits for the callback; a failed creation
        // resets authorizeStart so the panel comes back.
        if (!God.HasRole && God.AutoCreateRole) {
            createRoleFailed = false;
            CreateRole();
            while (!createRoleOK && !createRoleFailed) yield return null;
            if (!createRoleOK) {
                authorizeStart = false;
                yield break;
            }
        }
        
        // Unity defers Destroy to the end of the frame, so the flag reset below still runs.
        gameLoader.SetActive(true);
        Destroy(gameObject);

        authorizeStart = false;
    }

    void CreateRole() {
        God.GetService<PlayerService>().CreatePlayer(God.OpenID, Gender.MALE.GetName(), CreateRoleCallback);
    }

    /// <summary>
    /// Callback for CreatePlayer: success marks the role as present and syncs the server clock
    /// before raising createRoleOK, the flag Authorized waits on.
    /// </summary>
    void CreateRoleCallback(GodResponse response) {
        if (response.Succeed) {
            var dto = response.GetDTO<LoginDTO>();
            God.HasRole = true;

            GodClock.ServerStartTime = dto.serverTime;
            createRoleOK = true;
        } else {
            createRoleFailed = true;
        }
    }
}
