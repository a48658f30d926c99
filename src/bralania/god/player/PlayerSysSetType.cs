/*
 * System settings are numbered consecutively from 0, so MUTE_MUSIC is the default value.
 */
namespace bralania.god.player
{
    public enum PlayerSysSetType:int
    {
        MUTE_MUSIC                      = 0,
        MUTE_AUDIO                      = 1,       
        PUSH_ENERGY                     = 2,     
    }
}
