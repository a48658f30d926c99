/*
 * A typed battle step with a settable Index, executed against a Branch.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    public interface BattleMotion
    {
        BattleMotionType Type { get; }
        int Index { get; set; }
        void Execute(Branch branch);
    }
}
