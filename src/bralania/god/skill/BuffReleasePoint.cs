/*
 * Release points are numbered 1 to 6. They are plain values, not flags, so a variable holds only
 * one at a time.
 */
namespace bralania.god.skill
{
    public enum BuffReleasePoint : int
    {
        BEFORE_RELEASE          = 1,
        AFTER_RELEASE           = 2,
        BEFORE_HIT              = 3,
        AFTER_HIT               = 4,
        PASSIVE                 = 5,
        BUFF_WORK               = 6,
    }
}
