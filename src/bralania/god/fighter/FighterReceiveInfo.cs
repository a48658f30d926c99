using bralania.god.basal;

namespace bralania.god.fighter
{
    /// <summary>
    /// A fighter gained from a reply. Called is true when the player already had it and it was
    /// turned into soul stones.
    /// </summary>
    public class FighterReceiveInfo
    {
        public int ItemID { get; set; }

        public int Star { get; set; }

        public GodAction Action { get; set; }

        public bool Called { get; set; }

        public Fighter Fighter
        {
            get { return DomainUtil.FighterOwner.GetFighter(this.ItemID); }
        }
    }
}
