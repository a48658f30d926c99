/*
 * Effect placement modes: a fixed position, mounted, or tracking along a line, a parabola or a
 * link.
 */
namespace bralania.god.battlestage
{
    public enum EffectActionType
    {
        POS = 1,
        MOUNT = 2,
        TRACK_LINE_POS = 3,
        TRACK_PARABOLA_POS = 4,
        TRACK_LINK_POS = 5,
    }
}
