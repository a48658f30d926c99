/*
 * Lists the kinds of confirm box, numbered 1 to 6, with no zero member.
 */
namespace bralania.god.main
{
    public enum ConfirmBoxType
    {
        DEFAULT_BOX = 1,
        BUY_RES_BOX = 2,
        UNLOCK_SKILL_BOX = 3,
        BUY_ELITE_REST_BOX = 4,
        EXPEDITION_REST_BOX = 5,
        BUY_DIAMOND_BOX = 6,
    }
}
