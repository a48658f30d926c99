using bralania.god.basal;

namespace bralania.god.fighter
{
    /// <summary>
    /// A fighter as another team shows it (expedition guards, union castles, totem secret): what
    /// the server says of it, without the player's own fighter data.
    /// </summary>
    public class FighterInfo
    {
        public long ID { get; set; }
        public int Index { get; set; }
        public int ItemID { get; set; }
        public int Level { get; set; }
        public int Star { get; set; }
        public FighterType FighterType { get; set; }
        public FighterQuality FighterQuality { get; set; }
        public int HP { get; set; }
        public int MP { get; set; }
        public int MaxHP { get; set; }
        public int MaxMP { get; set; }

        public FighterModel Model
        {
            get { return DomainUtil.ItemModelOwner.GetModel<FighterModel>(this.ItemID); }
        }

        public string GetAvatarID()
        {
            return this.Model.GetAvatarID(this.FighterQuality);
        }
    }
}
