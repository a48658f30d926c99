using bralania.god.package;

namespace bralania.god.fighter
{
    /// <summary>
    /// One equipment slot of a fighter: the equipment it takes, whether it is worn, and how many
    /// of it the package holds.
    /// </summary>
    public class FighterEquip
    {
        public int Index { get; set; }

        public EquipModel Model { get; set; }

        public bool Equiped { get; set; }

        public int Number
        {
            get { return DomainUtil.GoodsOwner.GetGoodsNum(this.Model.RelateEquipID); }
        }

        public bool CanBeComposited()
        {
            return this.Model.GetRelatedModel().CanBeComposited();
        }

        public bool SatisfyComposited()
        {
            return this.Model.GetRelatedModel().SatisfyComposited();
        }
    }
}
