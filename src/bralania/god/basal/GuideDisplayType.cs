/*
 * Guide display kinds, numbered implicitly from NONE = 0, so reordering members changes their
 * values.
 */
namespace bralania.god.basal
{
    public enum GuideDisplayType
    {
        NONE,
        /// <summary>
        /// 场景功能开放时弹出指引
        /// </summary>
        FUN_OPEN_GUIDE,
        EMPTY,
        IDENTIFY_GUIDE,
        FINGER_GUIDE,
    }
}
