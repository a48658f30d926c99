/*
 * Holds one VIP level's description and the lines that describe its rights.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.player
{
    public class VIPLevelModel
    {
        public int Level { get; set; }

        public string Desc { get; set; }

        public List<string> RightDescList { get; set; }
    }
}
