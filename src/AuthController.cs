using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

/// <summary>
/// 鉴权控制器. Runs the login in order: platform token (PFToken), game entry, games token, then
/// connects to the game server, authorizes, raises onLoginSuccessd and starts the loader.
/// Subclasses say how each token is got.
/// </summary>
public abstract class AuthController : MonoBehaviour {

    /// <summary>
    /// The login screen's objects, handed in by StartAuth.
    /// </summary>
    protected AuthSundryData SundryData { get; private set; }

    /// <summary>
    /// Set by GetPFToken in the subclass.
    /// </summary>
    protected PFToken PFToken { get; set; }

    protected abstract GameEntry GameEntry { get; }
    protected abstract GamesToken GamesToken { get; }

    protected abstract CResult GetPFToken();
    protected abstract CResult GetGameEntry(int lastID = -1);
    protected abstract CResult GetGamesToken();

    private GameObject gameLoader;

    public void StartAuth(AuthSundryData sundryData, GameObject gameLoader) {
        SundryData = sundryData;
        this.gameLoader = gameLoader;
        God.RunFiber(DoAuth());
    }

    private IEnumerator DoAuth() {

        SetLoginState("正在登录...");
        var pfTokenResult = GetPFToken();
        yield return pfTokenResult;
        if (pfTokenResult.IsError) {
            SetLoginState("登录失败!!");
            yield break;
        }
        God.PFToken = PFToken;
        // God.OpenID is the ID the platform login gives.
        God.OpenID = PFToken.Account;
        SundryData.LoginStateContainer.SetActive(false);

        var entryResult = GetGameEntry(GetLastEntryID());
        yield return entryResult;
        if (entryResult.IsError) {
            SetLoginState("获取服务器失败!!");
            yield break;
        }

        SetLoginState("正在进入游戏...");
        var gamesTokenResult = GetGamesToken();
        yield return gamesTokenResult;
        if (gamesTokenResult.IsError) {
            SetLoginState("获得授权失败!!");
            yield break;
        }
        God.GamesToken = GamesToken;
        God.ServerID = GamesToken.EntryID;
        God.Host = GamesToken.IP;
        God.Port = GamesToken.Port;
        GameZone.AddLastEntry(GameEntry.ID);

        God.Server.Client.Host = God.Host;
        God.Server.Client.Port = God.Port;
        if (!God.Server.Client.Connected && !God.Server.Client.Connect()) {
            SetLoginState("连接服务器失败!!");
            yield break;
        }

        var authorizedResult = God.Server.Authorized();
        yield return authorizedResult;
        if (authorizedResult.IsError) {
            SetLoginState("登录服务器失败!!");
            yield break;
        }

        MainEventsEx.GetMainEvents(God.Context).onLoginSuccessd.Trigger(this, null);

        // The loader is activated before the login object is destroyed so it can run its
        // start-up next.
        gameLoader.SetActive(true);
        SundryData.Dispose();
        Destroy(gameObject);
    }

    /// <summary>
    /// The most recent entry kept by GameZone.AddLastEntry, or -1 when none is kept.
    /// </summary>
    private int GetLastEntryID() {
        if (!PlayerPrefs.HasKey(GameZone.LAST_ENTRIES_KEY)) return -1;
        var idList = JsonUtil.ToObject<LastEntryIDList>(PlayerPrefs.GetString(GameZone.LAST_ENTRIES_KEY));
        if (idList.IDList == null || idList.IDList.Count == 0) return -1;
        return idList.IDList[0];
    }

    private void SetLoginState(string state) {
        SundryData.LoginStateContainer.SetActive(true);
        GodUnityUtil.SetLabelText(SundryData.LoginStateLabel.gameObject, state);
    }

    private class LastEntryIDList {
        public List<int> IDList { get; set; }
    }
}
