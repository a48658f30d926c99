/*
 * Describes each manor menu type through two static tables. DATA holds the menu's icon name,
 * function system, red dot tip type and whether it is horizontal. showFuncMap holds a predicate
 * that decides whether the menu is shown. The extension methods index these tables by type, and
 * both cover the same seventeen types, so any other type throws KeyNotFoundException. The
 * predicates are evaluated on each IsShow call and read the pay switch, activity flags, mission
 * state, server values and local data as they stand at that moment.
 */
using System.Collections.Generic;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.contentTip;
using bralania.god.mission;
using bralania.god.shop;

namespace bralania.god.manor
{
    /// <summary>
    /// 封地菜单类型
    /// </summary>
    public static class ManorMenuTypes
    {

        /// <summary>
        /// 菜单类型数据
        /// </summary>
        /// key:
        /// 封地菜单的类型
        /// value:
        /// 图标名称
        /// 功能系统
        /// 红点提示类型
        /// 菜单是否为横排

        private static readonly Dictionary<ManorMenuType, ED4<string, GodFuncSys, ContentTipType, bool>> DATA;

        /// <summary>
        /// 菜单的显示条件
        /// </summary>
        private static readonly Dictionary<ManorMenuType, System.Func<bool>> showFuncMap;

        /// <summary>
        /// Each N call packs the four values that GetIconName, GetFuncSysType, GetContentTipType
        /// and IsHorizontal read back as V1 to V4.
        /// </summary>
        static ManorMenuTypes()
        {
            DATA = new Dictionary<ManorMenuType, ED4<string, GodFuncSys, ContentTipType, bool>>();
            DATA.Add(ManorMenuType.WARE, ED4<string, GodFuncSys, ContentTipType, bool>.N("shenqi", GodFuncSys.WARE, ContentTipType.WARE, false));
            DATA.Add(ManorMenuType.TOTEM, ED4<string, GodFuncSys, ContentTipType, bool>.N("tuteng", GodFuncSys.TOTEM, ContentTipType.TOTEM, false));
            DATA.Add(ManorMenuType.GENERAL, ED4<string, GodFuncSys, ContentTipType, bool>.N("zhushen", GodFuncSys.FIGHTER, ContentTipType.GENERAL, false));
            DATA.Add(ManorMenuType.BACKPACK, ED4<string, GodFuncSys, ContentTipType, bool>.N("beibao", GodFuncSys.GOODS, ContentTipType.DEFAULT, false));
            DATA.Add(ManorMenuType.ACTIVITY, ED4<string, GodFuncSys, ContentTipType, bool>.N("huodong", GodFuncSys.SIGN, ContentTipType.ACTIVITY, false));
            DATA.Add(ManorMenuType.TARGET, ED4<string, GodFuncSys, ContentTipType, bool>.N("mubiao", GodFuncSys.GOAL_MISSION, ContentTipType.GOAL_MISSION, false));
            DATA.Add(ManorMenuType.LIVELY, ED4<string, GodFuncSys, ContentTipType, bool>.N("richang", GodFuncSys.DAILY_MISSION, ContentTipType.DAILY_MISSION, false));
            DATA.Add(ManorMenuType.RANK, ED4<string, GodFuncSys, ContentTipType, bool>.N("paihangbang", GodFuncSys.RANK, ContentTipType.DEFAULT, false));
            // Union feast and union war are the only horizontal menus, and both map to the UNION
            // function system.
            DATA.Add(ManorMenuType.UNION_FEAST, ED4<string, GodFuncSys, ContentTipType, bool>.N("gonghuihuodong", GodFuncSys.UNION, ContentTipType.DEFAULT, true));
            DATA.Add(ManorMenuType.FIRST_CHARGE, ED4<string, GodFuncSys, ContentTipType, bool>.N("shouchong", GodFuncSys.PAY_PLAN_MISS, ContentTipType.PAY_PLAN_ACTIVITY, false));
            DATA.Add(ManorMenuType.FUND, ED4<string, GodFuncSys, ContentTipType, bool>.N("chengzhangjijin", GodFuncSys.FUND, ContentTipType.FUND, false));
            DATA.Add(ManorMenuType.UNION_WAR, ED4<string, GodFuncSys, ContentTipType, bool>.N("chengbaozhengduo", GodFuncSys.UNION, ContentTipType.DEFAULT, true));
            DATA.Add(ManorMenuType.CHARGE, ED4<string, GodFuncSys, ContentTipType, bool>.N("chongzhi", GodFuncSys.VIP, ContentTipType.DEFAULT, false));
            DATA.Add(ManorMenuType.LOGIN, ED4<string, GodFuncSys, ContentTipType, bool>.N("denglu", GodFuncSys.OPEN_GIFT, ContentTipType.OPEN_GIFT, false));
            DATA.Add(ManorMenuType.OS_ACCUMULATE_PAY_PLAN, ED4<string, GodFuncSys, ContentTipType, bool>.N("leichong", GodFuncSys.OS_ACTIVITY, ContentTipType.DEFAULT, false));
            // Both time-limited menus share TIME_LIMITED_ACT, which is also the function system
            // that the OPEN_MANOR_MENU operation checks before triggering them.
            DATA.Add(ManorMenuType.OS_PREFERENTIAL_PAY_PLAN, ED4<string, GodFuncSys, ContentTipType, bool>.N("xianshiyouhui", GodFuncSys.TIME_LIMITED_ACT, ContentTipType.DEFAULT, false));
            DATA.Add(ManorMenuType.TIME_LIMIT_RANK, ED4<string, GodFuncSys, ContentTipType, bool>.N("xianshipaihang", GodFuncSys.TIME_LIMITED_ACT, ContentTipType.DEFAULT, false));

            showFuncMap = new Dictionary<ManorMenuType, System.Func<bool>>();
            showFuncMap[ManorMenuType.WARE] = () => true;
            showFuncMap[ManorMenuType.TOTEM] = () => true;
            showFuncMap[ManorMenuType.GENERAL] = () => true;
            showFuncMap[ManorMenuType.BACKPACK] = () => true;
            showFuncMap[ManorMenuType.ACTIVITY] = () => true;
            showFuncMap[ManorMenuType.TARGET] = () => true;
            showFuncMap[ManorMenuType.LIVELY] = () => true;
            showFuncMap[ManorMenuType.RANK] = () => true;
            // First charge needs both the activity flag from ManorActivityOwner and payments to be
            // enabled.
            showFuncMap[ManorMenuType.FIRST_CHARGE] = () => DomainUtil.ManorActivityOwner.IsOpen(ManorMenuType.FIRST_CHARGE) && God.EnablePay;
            showFuncMap[ManorMenuType.FUND] = () => true;
            showFuncMap[ManorMenuType.UNION_FEAST] = () => DomainUtil.ManorActivityOwner.IsOpen(ManorMenuType.UNION_FEAST);
            showFuncMap[ManorMenuType.UNION_WAR] = () => DomainUtil.ManorActivityOwner.IsOpen(ManorMenuType.UNION_WAR);
            showFuncMap[ManorMenuType.CHARGE] = () => God.EnablePay;
            // Login shows until the owner reports that the final sign reward has been rewarded.
            showFuncMap[ManorMenuType.LOGIN] = () => !DomainUtil.OpenGiftOwner.IsFinalSignRewarded();
            // The accumulated pay plan shows only while first charge is hidden, a mission of its
            // type exists and payments are enabled, so these two pay menus never show together.
            showFuncMap[ManorMenuType.OS_ACCUMULATE_PAY_PLAN] = () => (!IsShow(ManorMenuType.FIRST_CHARGE) &&
                                                                       DomainUtil.MissionOwner.HasMissionOfType(MissionType.OS_ACCUMULATE_PAY_PLAN)
                                                                       && God.EnablePay);

            // The activity switch item id is read from GetPValue, with 0 when the key is absent.
            // The local flag must also parse as true.
            showFuncMap[ManorMenuType.OS_PREFERENTIAL_PAY_PLAN] =
                () => (CheckActivitySwitchOpen(God.GetPValue().GetInt("PAY_PLAN_SUPER_SCALE", 0)) && CheckLimitLoacalData("LimitPayPlanActivity"));
            showFuncMap[ManorMenuType.TIME_LIMIT_RANK] =
                () => (CheckActivitySwitchOpen(God.GetPValue().GetInt("TIME_LIMIT_RANK_ITEM_ID", 0)) && CheckLimitLoacalData("TimeLimitActivity"));
        }


        /// <summary>
        /// 获取对应的图片名
        /// </summary>
        public static string GetIconName(this ManorMenuType self)
        {
            return DATA[self].V1;
        }

        /// <summary>
        /// 获取对应的功能系统类型
        /// </summary>
        public static GodFuncSys GetFuncSysType(this ManorMenuType self)
        {
            return DATA[self].V2;
        }

        /// <summary>
        /// 获取红点提示类型
        /// </summary>
        public static ContentTipType GetContentTipType(this ManorMenuType self)
        {
            return DATA[self].V3;
        }

        /// <summary>
        /// 判断是否横版
        /// </summary>
        public static bool IsHorizontal(this ManorMenuType self)
        {
            return DATA[self].V4;
        }

        /// <summary>
        /// 判断是否开启
        /// </summary>
        public static bool IsShow(this ManorMenuType self)
        {
            // Runs the predicate on every call, so the result can change between calls without any
            // table update.
            return showFuncMap[self]();
        }

        /// <summary>
        /// 检测类型是ActivitySwitch的活动是否开启
        /// </summary>
        /// <param name="itemID">ActivitySwitch中存储的活动的ItemID，也是活动的ActivityID</param>
        private static bool CheckActivitySwitchOpen(int itemID)
        {
            var activitySwitchOwner = DomainUtil.ActivitySwitchOwner;
            // Returns false when no switch exists for the id; otherwise returns the switch's own
            // IsOpen result.
            if (activitySwitchOwner.GetActivitySwitch(itemID) != null)
            {
                return activitySwitchOwner.GetActivitySwitch(itemID).IsOpen();
            }
            return false;
        }

        /// <summary>
        /// 检测封地菜单栏的本地数据对应的值
        /// </summary>
        private static bool CheckLimitLoacalData(string str)
        {
            // A missing or empty value is first saved as "True", so the menu starts enabled until
            // another value is stored. Stored text that is not a boolean makes Convert.ToBoolean
            // throw FormatException.
            if (God.LocalData.GetString(str, string.Empty) == string.Empty)
            {
                God.LocalData.SetString(str, true.ToString());
            }
            return System.Convert.ToBoolean(God.LocalData.GetString(str, string.Empty));
        }
    }
}
