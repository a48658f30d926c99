/*
 * A GodBattler subtype that adds nothing to its base.
 */
namespace bralania.god.battle
{
    public class RobotBattler : GodBattler
    {
        public RobotBattler() : base()
        {
        }
    }
}
