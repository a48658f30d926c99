/*
 * Sets up the activity module through the Config overrides: the event handler, the domain owners
 * built from config text, the server response handler and the views. Each override calls its base
 * first and then adds the activity parts.
 */
using System;
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using LitJson;

namespace bralania.god.activity
{
    /// <summary>
    /// Wires the activity module: activity switches, announcements, funds, sign-in and opening
    /// gifts, the activity server responses and the activity and pay plan views.
    /// </summary>
    class ActivityConfig : Config
    {
        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();

            God.AddEventHandler(new ActivityEventHandler());
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            // The registrations run as one action through CommonUtil.InvokeAsync, and the
            // coroutine yields on what that call returns.
            Action action = () =>
            {
                try
                {
                    // ActivitySwitchModel items are added to the item models from their config
                    // text before the switch owner is registered.
                    DomainUtil.AddItemModelsByText<ActivitySwitchModel>("ActivitySwitchModelConfig");
                    God.RegisterDomain(typeof(ActivitySwitchOwner), new ActivitySwitchOwner());

                    God.RegisterDomain(typeof(AnnouncementOwner), new AnnouncementOwner());

                    // The fund owner is filled with every FundModel and then every FundAwardModel
                    // from their JSON config texts, and it is registered only once both are in.
                    FundOwner fundOwner = new FundOwner();
                    foreach (FundModel model in JsonMapper.ToObject<ModelPackage<FundModel>>(God.GetConfigText("FundModelConfig")).ModelList)
                    {
                        fundOwner.AddFundModel(model);
                    }
                    foreach (FundAwardModel model in JsonMapper.ToObject<ModelPackage<FundAwardModel>>(God.GetConfigText("FundAwardModelConfig")).ModelList)
                    {
                        fundOwner.AddFundAwardModel(model);
                    }
                    God.RegisterDomain(typeof(FundOwner), fundOwner);

                    God.RegisterDomain(typeof(SignOwner), new SignOwner());
                    God.RegisterDomain(typeof(OpenGiftOwner), new OpenGiftOwner());
                }
                catch (Exception e)
                {
                    // The exception is logged here and then rethrown, so it still leaves the
                    // action rather than being swallowed.
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };

            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();

            God.Server.AddSOHandler(new ActivitySOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            string ab = ActivityAssetBundleName.ACTIVITY;
            // ActivityPanel and TimeLimitRankPanel are not in the tree: they are named, as the
            // other panels are, after their controllers (ActivityController, TimeLimitRankController).
            God.ViewManager.Register(new View(ViewKeys.ACTIVITY_VIEW, new PrefabViewRootLoader(ab, "ActivityPanel"), ViewType.PANEL));
            // All four views load prefabs from the one Activity asset bundle and open as panels.
            God.ViewManager.Register(new View(ViewKeys.FIRST_CHARGE_VIEW, new PrefabViewRootLoader(ab, "FirstChargePanel"), ViewType.PANEL));
            God.ViewManager.Register(new View(ViewKeys.PREFERENTIAL_PAY_PLAN_VIEW, new PrefabViewRootLoader(ab, "PreferentialPayPlanPanel"), ViewType.PANEL));
            God.ViewManager.Register(new View(ViewKeys.TIME_LIMIT_RANK, new PrefabViewRootLoader(ab, "TimeLimitRankPanel"), ViewType.PANEL));
        }
    }
}
