/*
 * Supplies the main project's setup to the Config base class by overriding its domain, event
 * handler, SO handler, view and other configuration steps. The domain and other steps wrap their
 * work in an action given to CommonUtil.InvokeAsync and yield that call's result. The view step
 * registers views with God.ViewManager directly, yielding null between them. The domain step
 * registers owner objects in God and fills them from named config texts, including JSON award
 * effects and several item model tables. It then installs a RemoteDBManager. Two constant classes
 * at the end hold asset bundle names and audio resource names.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.module;
using bralania.god.main;
using UnityEngine;
using LitJson;

namespace bralania.god.main {

    /// <summary>
    /// 主工程的配置类
    /// </summary>
    public class MainConfig: Config {

        /// <summary>
        /// The whole domain setup sits in one action. The enumerator yields what
        /// CommonUtil.InvokeAsync returns for that action instead of running the action inline.
        /// </summary>
        protected override IEnumerator ConfigDomainAsync() {
            System.Action asyncAction = () => {
                //初始化domain
                God.RegisterDomain(typeof(ItemModelOwner), new ItemModelOwner());
                God.RegisterDomain(typeof(ResourceOwner), new ResourceOwner());
                God.RegisterDomain(typeof(FuncSysOwner), new FuncSysOwner());
                God.RegisterDomain(typeof(DemandTypeModelOwner), new DemandTypeModelOwner());
                God.RegisterDomain(typeof(GodActionModelOwner), new GodActionModelOwner());

                //处理奖励效果.
                AwardEffectOwner awardEffectOwner = new AwardEffectOwner();
                // The owner is registered before it is filled, so the instance God holds is the
                // same one that receives every effect below.
                God.RegisterDomain(typeof(AwardEffectOwner), awardEffectOwner);
                string awardEffectModelConfigText = God.GetConfigText("AwardEffectConfig");
                // LitJson maps the AwardEffectConfig text onto a ModelPackage. Each entry of its
                // ModelList is then added to the owner one at a time.
                ModelPackage<AwardEffect> awardEffectModelPackage = JsonMapper.ToObject<ModelPackage<AwardEffect>>(awardEffectModelConfigText);
                foreach (AwardEffect awardEffect in awardEffectModelPackage.ModelList) {
                    awardEffectOwner.AddAwardEffect(awardEffect);
                }


                DomainUtil.AddItemModelsByText<ResourceModelImpl>("ResourcesModelConfig");
                DomainUtil.AddItemModelsByText<FuncSysModel>("FuncSysModelConfig");
                DomainUtil.AddItemModelsByText<ExpModel>("ExpModelConfig");
                DomainUtil.AddItemModelsByText<SystemErrorModel>("SystemErrorModelConfig");

                FuncSysOwner funcSysOwner = DomainUtil.FuncSysOwner;
                // This reads back the FUNC_SYS models, so it runs after the FuncSysModelConfig
                // load above. Each model's function system is first passed to UpdateFuncSysMap
                // with false and then mapped to the model itself.
                List<FuncSysModel> funcSysModelList = DomainUtil.ItemModelOwner.getModelList<FuncSysModel>(GodItemType.FUNC_SYS);
                foreach (FuncSysModel model in funcSysModelList) {
                    funcSysOwner.UpdateFuncSysMap(model.GetGodFuncSys(), false);
                    funcSysOwner.SetFuncSysModelMap(model.GetGodFuncSys(), model);
                }
                // The RemoteDBManager is created last, after every owner and model table above is
                // in place.
                God.RemoteDBManager = new RemoteDBManager();
            };
            yield return CommonUtil.InvokeAsync(asyncAction);
        }

        /// <summary>
        /// The base handlers are configured first, then the main event handler is added after them.
        /// </summary>
        protected override void ConfigEventHandler() {
            base.ConfigEventHandler();
            God.AddEventHandler(new MainEventHandler());
        }

        /// <summary>
        /// This keeps the same order as the event handlers: the base SO handlers come first, then
        /// MainSOHandler is added to God.Server.
        /// </summary>
        protected override void ConfigSOHandler() {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new MainSOHandler());
        }

        /// <summary>
        /// Each yield return null suspends this enumerator after a registration, so the views are
        /// set up across successive resumes rather than all at once. Under a Unity coroutine each
        /// resume is one frame. Prefab views take a bundle name from MainAssetBundleName plus a
        /// prefab name. The three box containers wrap objects already present in the scene.
        /// </summary>
        protected override IEnumerator ConfigViewAsync() {
            PrefabViewRootLoader guideUILoader = new PrefabViewRootLoader(MainAssetBundleName.GUIDE_UI, "GuideUI");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.GUIDE_VIEW, guideUILoader, ViewType.GUIDE));
            yield return null;

            PrefabViewRootLoader guideMaskUILoader = new PrefabViewRootLoader(MainAssetBundleName.GUIDE_UI, "GuideMaskUI");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.GUIDE_MASK_VIEW, guideMaskUILoader, ViewType.GUIDE));
            yield return null;

            PrefabViewRootLoader guideAnimeUILoader = new PrefabViewRootLoader(MainAssetBundleName.GUIDE_UI, "GuideAnimeUI");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.GUIDE_ANIME_VIEW, guideAnimeUILoader, ViewType.GUIDE));
            yield return null;

            //注册等待加载界面
            PrefabViewRootLoader WatiLoadingUILoader = new PrefabViewRootLoader(MainAssetBundleName.LOCK_SCREEN, "WaitLoadingUI");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.WAIT_LOADING_VIEW, WatiLoadingUILoader, ViewType.TOOLTIP));
            yield return null;
            
            // GameObject.Find returns only active objects, so each container must exist and be
            // active in the scene under that exact name. The same two variables are reused for all
            // three containers.
            GameObject boxContainer = GameObject.Find("MessageBoxContainer");
            GameObjectViewRootLoader boxContainerLoader = new GameObjectViewRootLoader(boxContainer);
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.MESSAGE_BOX_CONTAINER_VIEW, boxContainerLoader, ViewType.BOX));
            // The message box container is opened here. Unlike the pop and confirm containers, it
            // is not closed at the end of this method.
            God.ViewManager.OpenView(ViewKeys.MESSAGE_BOX_CONTAINER_VIEW);
            yield return null;

            boxContainer = GameObject.Find("PopBoxContainer");
            boxContainerLoader = new GameObjectViewRootLoader(boxContainer);
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.POP_BOX_CONTAINER_VIEW, boxContainerLoader, ViewType.BOX));
            God.ViewManager.OpenView(ViewKeys.POP_BOX_CONTAINER_VIEW);
            yield return null;

            boxContainer = GameObject.Find("ConfirmBoxContainer");
            boxContainerLoader = new GameObjectViewRootLoader(boxContainer);
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.CONFIRM_BOX_CONTAINER_VIEW, boxContainerLoader, ViewType.BOX));
            God.ViewManager.OpenView(ViewKeys.CONFIRM_BOX_CONTAINER_VIEW);
            yield return null;

            //重连UI
            PrefabViewRootLoader reconnectingViewLoader = new PrefabViewRootLoader(MainAssetBundleName.Reconnect, "ReconnectingPanel");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.RECONNECTING_VIEW, reconnectingViewLoader, ViewType.TOOLTIP));
            yield return null;

            PrefabViewRootLoader reconnectViewLoader = new PrefabViewRootLoader(MainAssetBundleName.Reconnect, "ReconnectPanel");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.RECONNECT_VIEW, reconnectViewLoader, ViewType.TOOLTIP));
            yield return null;

            PrefabViewRootLoader offLineViewLoader = new PrefabViewRootLoader(MainAssetBundleName.Reconnect, "OffLinePanel");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.OFF_LINE_VIEW, offLineViewLoader, ViewType.TOOLTIP));
            yield return null;

            PrefabViewRootLoader tipsUILoader = new PrefabViewRootLoader(MainAssetBundleName.BOX_UI, "SkillUnlcokTipsBox");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.UNLOCK_SKILL_TIPS_VIEW, tipsUILoader, ViewType.TOOLTIP));
            
            // The tips view is opened for a single yield and closed right after it, together with
            // the pop and confirm containers. Of the views opened in this method, only the message
            // box container stays open.
            God.ViewManager.OpenView(ViewKeys.UNLOCK_SKILL_TIPS_VIEW);
            yield return null;            
            God.ViewManager.CloseView(ViewKeys.UNLOCK_SKILL_TIPS_VIEW);
            God.ViewManager.CloseView(ViewKeys.POP_BOX_CONTAINER_VIEW);
            God.ViewManager.CloseView(ViewKeys.CONFIRM_BOX_CONTAINER_VIEW);
        }

        /// <summary>
        /// This runs ShieldWordUtil.ProcessConfig through the same CommonUtil.InvokeAsync wrapper
        /// that the domain step uses.
        /// </summary>
        protected override IEnumerator ConfigOtherAsync() {
            System.Action asyncAction = () => {
                ShieldWordUtil.ProcessConfig();              
            };
            yield return CommonUtil.InvokeAsync(asyncAction);
        }
    }


    /// <summary>
    /// 
	/// prefab的别名常量
    /// </summary>
    public class MainAssetBundleName {
        //基础UI
        public static readonly string UIRoot = "UIRoot";
        public static readonly string LOGIN = "Login";
        /// <summary>
        /// GUIDE_UI, BOX_UI and LOCK_SCREEN, together with Reconnect below, are the bundle names
        /// ConfigViewAsync passes to PrefabViewRootLoader along with a prefab name.
        /// </summary>
        public static readonly string GUIDE_UI = "GuideUI";
        public static readonly string BOX_UI = "BoxUI";
        public static readonly string LOCK_SCREEN = "LockScreen";
        public static readonly string ICON = "Icon";

        //通用音效
        public static readonly string AudioManager = "AudioManager";

        /// <summary>
        /// These are static readonly fields rather than const. Code using them reads the value at
        /// run time instead of having it compiled in.
        /// </summary>
        public static readonly string Audio_BGM = "Audio_BGM";

        public static readonly string Audio_BGM_Battle = "Audio_BGM_Battle";

        public static readonly string Audio_Drama = "Audio_Drama";

        public static readonly string Audio_Effect = "Audio_Effect";

        public static readonly string Audio_Fighter = "Audio_Fighter";

        public static readonly string Audio_UI = "Audio_UI";

        // 重连UI
        public static readonly string Reconnect = "Reconnect";
    }
    /// <summary>
    /// 声音资源名
    /// </summary>
    /// <remarks>
    /// 每个ViewPanel的声音资源不同，统一将它们存放在一起管理，方便查询修改
    /// </remarks>
    class GodAudioName
    {
        /// <summary>
        /// GodAudioName has no access modifier, so it is internal, and these names are visible only
        /// inside this assembly.
        /// </summary>
        public static readonly string COMMON_RETURN = "Common_return";
        public static readonly string COMMON_ENTER = "Common_enter";
        public static readonly string COMMON_CLICK = "Common_click";

        public static readonly string CAMPAIGN_SWITCH = "Campaign_switch";

        public static readonly string MENU_OPEN = "Menu_open";

        public static readonly string COMMON_DOUBTFUL = "Common_doubtful";

        public static readonly string COMMON_RECEIVE = "Common_receive";

        public static readonly string COMMON_CHALLENGE = "Common_challenge";

        public static readonly string PACKAGE_COMPOSE = "Package_compose";
        public static readonly string COMMON_SUMMON = "Common_summon";

        public static readonly string COMMON_EVOLVE = "Common_evolve";
        public static readonly string COMMON_RAISE = "Common_raise";

        public static readonly string COMMON_WEAR = "Common_wear";
        public static readonly string WARE_STRENGTH = "Ware_strength";
        public static readonly string WARE_ENCHANT = "Ware_enchant";
        public static readonly string COMMON_SOLD = "Common_sold";

        public static readonly string TREASURE_OPENBOX = "Treasure_openBox";
        public static readonly string COMMON_OPENUI = "Common_openUI";

        public static readonly string UNION_CREATE = "Union_create";

        public static readonly string COMMON_TABLE = "Common_table";

        public static readonly string COMMON_SWEEP = "Common_sweep";
        public static readonly string COMMON_ONBATTLE = "Common_onBattle";
        public static readonly string COMMON_OFFBATTLE = "Common_offBattle";
        public static readonly string COMMON_TURNPAGE = "Common_turnPage";
        public static readonly string MAIL_RECEIVE = "Mail_receive";
        
        public static readonly string CAMPAIGN_SELECT = "Campaign_select";
        public static readonly string BATTLE_RUN = "Battle_run";
        public static readonly string BATTLE_FLY = "Battle_fly";

        public static readonly string COMMON_CLOSEUI = "Common_closeUI";

        public static readonly string COMMON_MAN = "Common_man";
        public static readonly string COMMON_WOMAN = "Common_woman";
        public static readonly string ROLE_CREATE = "Role_create";

        public static readonly string COMMON_WINDFALL = "Common_windfall";

        public static readonly string SILENCE = "Silence";

    }

}
