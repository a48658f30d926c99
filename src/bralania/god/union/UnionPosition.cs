/*
 * Union positions are numbered 1 to 4, with NON_UNION as the last value; 0 names none.
 */
namespace bralania.god.union
{
    public enum UnionPosition : int
    {
        CHAIRMAN                    = 1,    //会长
        VICE_CHAIRMAN               = 2,    //副会长
        MEMBER                      = 3,    //会员
        NON_UNION                   = 4,    //无公会
    }
}
