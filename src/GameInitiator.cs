// Scene objects that GameInitiator finds by name (the player program creates them):
//   "GodConfigManager"  a GameObject with the GodConfigManager that holds the packed config tables and
//                       Lua sources (filled with SetConfigAssets/SetLuaAssets);
//   "MainCamera"        a GameObject with the scene's main Camera (God.MainCamera).
// GameInitiator makes its own host object, named "GameInitiator", for God.SetupUnityRoot; it lives as
// long as the scene.
// Config tables that the player, activity and drama configs read, under names the code did not give
// (each {"ModelList":[...]}): HeadModelConfig, VIPExpModelConfig, VIPLevelModelConfig,
// LevelRightModelConfig, PayPlanModelConfig, PayPlanSuperSaleModelConfig, ActivitySwitchModelConfig,
// FundModelConfig, FundAwardModelConfig, DramaModelConfig, DramaGroupModelConfig.
using System;
using System.Collections;
using UnityEngine;
using bralania.god.main;
using bralania.god.common;
using bralania.god.skill;
using bralania.god.fighter;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.formation;
using bralania.god.package;
using bralania.god.ware;
using bralania.god.campaign;
using bralania.god.mission;
using bralania.god.mail;
using bralania.god.shop;
using bralania.god.ranking;
using bralania.god.expedition;
using bralania.god.trial;
using bralania.god.treasurebox;
using bralania.god.totemsecret;
using bralania.god.colosseo;
using bralania.god.union;
using bralania.god.handbook;
using bralania.god.manor;
using bralania.god.role;
using bralania.god.player;
using bralania.god.activity;
using bralania.god.chat;
using bralania.god.drama;
using bralania.god.contentTip;

/// <summary>
/// 游戏初始化. Builds the game context and runs the configs: the system and main configs first,
/// then onReady, then every module config, and at last sets God.ModuleConfigsOK. The component is
/// also the host that drives God's fibers.
/// </summary>
public class GameInitiator : MonoBehaviour {

    public static readonly string CONFIG_MANAGER_NAME = "GodConfigManager";
    public static readonly string MAIN_CAMERA_NAME = "MainCamera";
    public static readonly string HOST_NAME = "GameInitiator";

    public static void Init(Action onReady) {

        // A context left from before a reload (God.ReStartGame does not dispose) is dropped first.
        if (God.Context != null) {
            God.Dispose();
        }

        God.Init();

        var host = GodUnityUtil.CreateGameObject<GameInitiator>(HOST_NAME);
        God.SetupUnityRoot(host.GetComponent<GameInitiator>());

        // Set now, before UIRootController.Start reads the resolution.
        God.ResolutionW = Screen.width;
        God.ResolutionH = Screen.height;
        God.ScreenRatioType = GodScreenUtil.CountRatioType(God.ResolutionW, God.ResolutionH);
        God.MainCamera = GameObject.Find(MAIN_CAMERA_NAME).GetComponent<Camera>();

        God.RunFiber(DoInit(onReady));
    }

    static IEnumerator DoInit(Action onReady) {

        God.ConfigManager = GameObject.Find(CONFIG_MANAGER_NAME).GetComponent<GodConfigManager>();
        yield return God.ConfigManager.Init();

        // SystemConfig builds the server, services and domain manager; MainConfig registers the
        // item models every other config adds to.
        yield return God.AppendConfig(new SystemConfig());
        yield return God.AppendConfig(new MainConfig());

        onReady();

        yield return God.AppendConfig(new SkillConfig());
        yield return God.AppendConfig(new FighterConfig());
        yield return God.AppendConfig(new BattleConfig());
        yield return God.AppendConfig(new BattleStageConfig());
        yield return God.AppendConfig(new FormationConfig());
        yield return God.AppendConfig(new PackageConfig());
        yield return God.AppendConfig(new WareConfig());
        yield return God.AppendConfig(new CampaignConfig());
        yield return God.AppendConfig(new MissionConfig());
        yield return God.AppendConfig(new MailConfig());
        yield return God.AppendConfig(new ShopConfig());
        yield return God.AppendConfig(new RankingConfig());
        yield return God.AppendConfig(new ExpeditionConfig());
        yield return God.AppendConfig(new TrialConfig());
        yield return God.AppendConfig(new TreasureBoxConfig());
        yield return God.AppendConfig(new TotemSecretConfig());
        yield return God.AppendConfig(new ColosseoConfig());
        yield return God.AppendConfig(new UnionConfig());
        yield return God.AppendConfig(new HandbookConfig());
        yield return God.AppendConfig(new ManorConfig());
        yield return God.AppendConfig(new RoleConfig());
        yield return God.AppendConfig(new PlayerConfig());
        yield return God.AppendConfig(new ActivityConfig());
        yield return God.AppendConfig(new ChatConfig());
        yield return God.AppendConfig(new DramaConfig());
        yield return God.AppendConfig(new ContentTipConfig());

        God.ModuleConfigsOK = true;
    }
}
