/*
 * Difficulty levels run from 1 to 4 in rising order, so comparing the numbers compares difficulty.
 */
namespace bralania.god.trial
{
    public enum TrialLevel : int
    {
        EASY                        = 1,    //一星难度
        NORMAL                      = 2,    //二星难度
        HARD                        = 3,    //三星难度
        PURGATORY                   = 4,    //四星难度
    }
}
