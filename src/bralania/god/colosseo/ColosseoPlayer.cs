using bralania.god.basal;
using bralania.god.fighter;

namespace bralania.god.colosseo
{
    /// <summary>
    /// 竞技场玩家: an opponent or a ranking row, with what the base player lacks.
    /// </summary>
    public class ColosseoPlayer : BasePlayer
    {
        public ColosseoPlayer() : base()
        {
        }

        /// <summary>
        /// The arena entry ID the challenge and team lookup are sent with.
        /// </summary>
        public long ID { get; set; }

        public int Rank { get; set; }

        public string UnionName { get; set; }

        public long Power { get; set; }

        public FighterFormation Formation { get; set; }
    }
}
