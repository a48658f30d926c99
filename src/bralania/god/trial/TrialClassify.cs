/*
 * Trial classes are numbered 1 and 2; 0 names none.
 */
namespace bralania.god.trial
{
    public enum TrialClassify : int
    {
        DAILY_EXPERIENCE            = 1,//经验副本
        DAILY_HUNTING               = 2,//狩猎副本
    }
}
