/*
 * Target position kinds are numbered 1 to 3; 0 names none.
 */
namespace bralania.god.skill
{
    public enum TargetPosType
    {
        TARGET                    = 1,
        CENTER                    = 2,
        CENTER_BACK               = 3,
    }
}
