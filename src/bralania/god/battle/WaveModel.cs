/*
 * One wave's data: its Index and an integer horizontal position PosX.
 */
namespace bralania.god.battle
{
    public interface WaveModel
    {
        int PosX { get; }

        int Index { get; }
    }
}
