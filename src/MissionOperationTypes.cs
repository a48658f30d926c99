/*
 * Maps each mission operation type to an action that carries it out using string parameters from
 * mission data, mostly opening views, shops, campaigns or manor menus. The static constructor
 * fills the table once, and DoOperation looks up and invokes the entry for a type. Each entry
 * parses its parameters with Enums.ToEnum or Convert.ToInt32, so each entry fixes their order and
 * count.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.campaign;
using bralania.god.shop;
using bralania.god.trial;
using bralania.god.main;
using bralania.god.player;
using bralania.god.manor;

public static class MissionOperationTypes
{
    private static readonly Dictionary<MissionOperationType, System.Action<List<string>>> operationMap;


    static MissionOperationTypes()
    {
        operationMap = new Dictionary<MissionOperationType, System.Action<List<string>>>();
        operationMap[MissionOperationType.EMPTY] = (List<string> param) => { };
        operationMap[MissionOperationType.OPEN_VIEW] = (List<string> param) =>
        {
            // param[0] is the view key. When more items follow, param[1] names a GodTabType and
            // param[2] is the tab index. For example, a key, a tab type name and "2" open the view
            // and then select tab 2.
            OpenView(param[0]);
            if (param.Count > 1)
            {
                OpenTab(Enums.ToEnum<GodTabType>(param[1]), Convert.ToInt32(param[2]));
            }
        };
        operationMap[MissionOperationType.BUY_RESOURCE] = (List<string> param) =>
        {
            ResourcesType type = Enums.ToEnum<ResourcesType>(param[0]);
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, new object[] { type });
        };
        operationMap[MissionOperationType.OPEN_CAMPAIGN] = (List<string> param) =>
        {
            // param[0] is the item id of a campaign level. An open level is entered through the
            // shortcut event; otherwise only the campaign view opens.
            CampaignLevelsModel model = DomainUtil.ItemModelOwner.GetModel<CampaignLevelsModel>(Convert.ToInt32(param[0]));
            if (DomainUtil.CampaignOwner.IsOpenCampaignLevel(model))
            {
                CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignByShortcut.Trigger(model, ShortcutOpenCampaignArgs.Create(model));
            }
            else
            {
                OpenView(ViewKeys.CAMPAIGN_VIEW);
            }
        };
        operationMap[MissionOperationType.OPEN_CAMPAIGN_BY_TYPE] = (List<string> param) =>
        {
            CampaignOwner owner = DomainUtil.CampaignOwner;
            CampaignType type = Enums.ToEnum<CampaignType>(param[0]);
            // Targets the last level of the last chapter. The chapter count is passed as the
            // chapter number and the last list index is used, so 5 chapters with 8 levels in
            // chapter 5 give chapter 5, index 7.
            int chapterNumber = owner.GetCampaignChapterList(type).Count;
            int LevelNumber = owner.GetCampaignChapter(type, chapterNumber).GetCampaignLevelInfoList().Count;
            int ItemId = owner.GetCampaignChapter(type, chapterNumber).GetCampaignLevelInfoList()[LevelNumber - 1].ItemID;
            // The target is stored on the owner before the campaign view is opened.
            owner.CampaignParam = new CampaignParam(ItemId, chapterNumber, type);
            OpenView(ViewKeys.CAMPAIGN_VIEW);
        };
        operationMap[MissionOperationType.OPEN_SHOP] = (List<string> param) =>
        {
            ShopType type = Enums.ToEnum<ShopType>(param[0]);
            // Exchange shop types go to the exchange view. The normal shop opens without an open
            // check. Any other shop needs ShopOwner.IsOpen, or only a tip is shown.
            if (ShopTypes.IsExchangeShopType(type))
            {
                OpenView(ViewKeys.EXCHANGE_VIEW, type);
            }
            else if (type.Equals(ShopType.NORMAL))
            {
                OpenView(ViewKeys.SHOP_VIEW, ShopType.NORMAL);
            }
            else if (DomainUtil.ShopOwner.IsOpen(type))
            {
                OpenView(ViewKeys.SHOP_VIEW, type);
            }
            else
            {
                GodUnityUtil.ShowLabelTip("未开启");
            }
        };
        operationMap[MissionOperationType.OPEN_TRIAL] = (List<string> param) =>
        {
            TrialClassify type = Enums.ToEnum<TrialClassify>(param[0]);
            OpenView(ViewKeys.TRIAL_VIEW, type);
        };
        operationMap[MissionOperationType.OPEN_VIP] = (List<string> param) =>
        {
            VIPViewType type = Enums.ToEnum<VIPViewType>(param[0]);
            DomainUtil.VIPOwner.OpenVIPView(type);
        };
        operationMap[MissionOperationType.OPEN_MANOR_MENU] = (List<string> param) =>
        {
            ManorMenuType type = Enums.ToEnum<ManorMenuType>(param[0]);
            //根据类型去检测功能系统是否开启
            if (DomainUtil.FuncSysOwner.IsOpen(type.GetFuncSysType()))
            {
                // Only these two menu types trigger a menu click here. Each is also gated by a
                // local flag read with a True default, so a flag never written counts as enabled.
                // Other types do nothing.
                if (type == ManorMenuType.OS_PREFERENTIAL_PAY_PLAN)
                {
                    //读取菜单栏的本地数据
                    if (Convert.ToBoolean(God.LocalData.GetString("LimitPayPlanActivity", bool.TrueString)))
                    {
                        ManorEventsEX.GetManorEvents(God.Context).onManorMenuClick.Trigger(type, ManorMenuArgs.Create(new ManorMenuInfo(type)));
                    }
                }
                else if (type == ManorMenuType.TIME_LIMIT_RANK)
                {
                    //读取菜单栏的本地数据
                    if (Convert.ToBoolean(God.LocalData.GetString("TimeLimitActivity", bool.TrueString)))
                    {
                        ManorEventsEX.GetManorEvents(God.Context).onManorMenuClick.Trigger(type, ManorMenuArgs.Create(new ManorMenuInfo(type)));
                    }
                }
            }
        };
    }

    public static void DoOperation(this MissionOperationType self, List<string> param)
    {
        // A type with no entry in the table makes the lookup throw KeyNotFoundException.
        operationMap[self](param);
    }

    private static void OpenView(string viewKey)
    {
        OpenView(viewKey, null);
    }

    private static void OpenTab(GodTabType type, int index)
    {
        // Runs SelectTab on a fiber, passing 1 when the tab does not exist yet and 0 when it does.
        God.RunFiber(SelectTab(type, index), Convert.ToInt32(!GodTabManager.Get().HasTab(type)));
    }

    private static System.Collections.IEnumerator SelectTab(GodTabType type, int index)
    {
        // Yields once before selecting, so the tab is not selected in the same step in which the
        // view is opened.
        yield return null;
        GodTabManager.Get().SelectTab(type, index);
    }

    private static void OpenView(string viewKey, object param)
    {
        God.ViewManager.OpenView(viewKey, param);
    }
}
