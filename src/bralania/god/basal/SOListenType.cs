/*
 * Which outcome to listen for; SUCCEED = 0 and FAULT = 1 share ResultState's values, and BOTH = 2
 * covers either.
 */
namespace bralania.god.basal
{
    public enum SOListenType
    {
        SUCCEED = 0,
        FAULT = 1,
        BOTH = 2,
    }
}
