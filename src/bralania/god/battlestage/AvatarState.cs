/*
 * Avatar animation states; ATTACK_3 to ATTACK_5 come after HURT numerically, and DRAMA_1 is 20.
 */
namespace bralania.god.battlestage
{
    public enum AvatarState
    {
        NONE = 0,
        READY = 1,
        ATTACK_1 = 2,
        ATTACK_2 = 3,
        RUN = 4,
        CELEBRATE = 5,
        HURT = 6,
        ATTACK_3 = 7,
        ATTACK_4 = 8,
        ATTACK_5 = 9,
        DRAMA_1 = 20,
    }
}
