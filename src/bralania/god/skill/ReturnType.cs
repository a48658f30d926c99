/*
 * Return kinds are numbered 0 to 3; INT is 0 and so is the default.
 */
namespace bralania.god.skill
{
    public enum ReturnType : int
    {
        INT                         = 0,
        DOUBLE                      = 1,
        COLLECTION                  = 2,
        MAP                         = 3,
    }
}
