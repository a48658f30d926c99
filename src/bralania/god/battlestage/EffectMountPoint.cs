/*
 * Effect depth relative to avatars, from behind all avatars (0) to in front of all avatars (3).
 */
namespace bralania.god.battlestage
{
    public enum EffectMountPoint
    {
        BEHIND_ALL_AVATAR = 0,
        BEHIND_AVATAR = 1,
        IN_FRONT_OF_AVATAR = 2,
        IN_FRONT_OF_ALL_AVATAR = 3
    }
}
