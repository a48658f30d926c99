/*
 * Plain holder for one strengthen step; WareOneKeyStrengthenResult sums its UpLevel across steps.
 */
using bralania.god.basal;
using bralania.god.fighter;

namespace bralania.god.ware
{
    class WareStrengthenResult
    {
        public WareStrengthenResult()
        {
        }

        public int UpLevel { get; set; }
        public int Level { get; set; }
        public ActionResult StrengthenResult { get; set; }
        public Fighter Fighter { get; set; }
    }
}
