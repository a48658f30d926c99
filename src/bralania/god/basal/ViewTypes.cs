/*
 * Extension deciding which view types block the guide: every type except TOOLTIP and BASE.
 */
namespace bralania.god.basal
{
    public static class ViewTypes
    {
        /// <summary>
        /// 是否是会阻挡引导的界面
        /// </summary>
        public static bool IsBlocking(this ViewType self)
        {
            if (self == ViewType.TOOLTIP || self == ViewType.BASE)
            {
                return false;
            }
            return true;
        }
    }
}
