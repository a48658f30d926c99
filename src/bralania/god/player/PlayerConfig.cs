using System;
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using LitJson;

namespace bralania.god.player
{
    /// <summary>
    /// Wires the player module: the event handler, the player, VIP, level right, pay plan and head
    /// domains, the player server responses and the player and VIP views. RoleHeadOwner reads the
    /// lord, general and totem models, so this config runs after FighterConfig.
    /// </summary>
    class PlayerConfig : Config
    {
        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();

            God.AddEventHandler(new PlayerEventHandler());
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            // Registration runs through InvokeAsync. Failures are logged, then rethrown so setup
            // does not continue silently.
            Action action = () =>
            {
                try
                {
                    DomainUtil.AddItemModelsByText<HeadModel>("HeadModelConfig");
                    DomainUtil.AddItemModelsByText<VIPExpModel>("VIPExpModelConfig");

                    God.RegisterDomain(typeof(Player), new Player());

                    VIPOwner vipOwner = new VIPOwner();
                    foreach (VIPLevelModel model in JsonMapper.ToObject<ModelPackage<VIPLevelModel>>(God.GetConfigText("VIPLevelModelConfig")).ModelList)
                    {
                        vipOwner.AddVipLevelModel(model);
                    }
                    God.RegisterDomain(typeof(VIPOwner), vipOwner);

                    LevelRightOwner levelRightOwner = new LevelRightOwner();
                    foreach (LevelRightModel model in JsonMapper.ToObject<ModelPackage<LevelRightModel>>(God.GetConfigText("LevelRightModelConfig")).ModelList)
                    {
                        levelRightOwner.AddModel(model);
                    }
                    God.RegisterDomain(typeof(LevelRightOwner), levelRightOwner);

                    PayPlanOwner payPlanOwner = new PayPlanOwner();
                    foreach (PayPlanModel model in JsonMapper.ToObject<ModelPackage<PayPlanModel>>(God.GetConfigText("PayPlanModelConfig")).ModelList)
                    {
                        payPlanOwner.AddPayPlanModel(model);
                    }
                    God.RegisterDomain(typeof(PayPlanOwner), payPlanOwner);

                    PayPlanSuperSaleOwner superSaleOwner = new PayPlanSuperSaleOwner();
                    foreach (PayPlanSuperSaleModel model in JsonMapper.ToObject<ModelPackage<PayPlanSuperSaleModel>>(God.GetConfigText("PayPlanSuperSaleModelConfig")).ModelList)
                    {
                        superSaleOwner.AddPayPlanSuperSaleModel(model);
                    }
                    God.RegisterDomain(typeof(PayPlanSuperSaleOwner), superSaleOwner);

                    God.RegisterDomain(typeof(RoleHeadOwner), new RoleHeadOwner());
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };

            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();

            God.Server.AddSOHandler(new PlayerSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            string ab = PlayerAssetBundleName.PLAYER_CHANGE_NALE_PANEL;
            God.ViewManager.Register(new View(ViewKeys.PLAYER_VIEW, new PrefabViewRootLoader(ab, "PlayerPanel"), ViewType.PANEL));
            // A box over the player panel, which stays enabled and so hears the head change
            // (PlayerInfoContainerController listens to onChangedRoleDomain only while enabled).
            God.ViewManager.Register(new View(ViewKeys.PLAYER_SELECT_HEAD_VIEW, new PrefabViewRootLoader(ab, "PlayerSelectHeadPanel"), ViewType.BOX));
            God.ViewManager.Register(new View(ViewKeys.PLAYER_SYE_SET_VIEW, new PrefabViewRootLoader(ab, "PlayerSysSetPanel"), ViewType.PANEL));
            God.ViewManager.Register(new View(ViewKeys.PLAYER_GILF_EXCHANGE_VIEW, new PrefabViewRootLoader(ab, "PlayerGilfExchangePanel"), ViewType.PANEL));
            God.ViewManager.Register(new View(ViewKeys.PLAYER_CREATE_NAME_VIEW, new PrefabViewRootLoader(ab, "PlayerCreateNamePanel"), ViewType.PANEL));
            // PlayerFightersPowerPanel is not in the tree: it is named, as the other panels are,
            // after its controller (PlayerFightersPowerController). It closes itself over whatever
            // is open, so it is a tooltip rather than a panel of the panel stack.
            God.ViewManager.Register(new View(ViewKeys.PLAYER_FIGHTERS_POWER_VIEW, new PrefabViewRootLoader(ab, "PlayerFightersPowerPanel"), ViewType.TOOLTIP));
            God.ViewManager.Register(new View(ViewKeys.VIP_VIEW, new PrefabViewRootLoader(ab, "VIPUI"), ViewType.PANEL));
        }
    }
}
