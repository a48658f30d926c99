using bralania.god.basal;

namespace bralania.god.package
{
    /// <summary>
    /// Config template of a fighter's equipment slot item, read from EquipModelConfig. It is held
    /// in the package as the goods RelateEquipID names.
    /// </summary>
    public class EquipModel : ItemModel
    {
        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string UsedDesc { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.EQUIP; }
        }

        /// <summary>
        /// ItemID of the goods this equipment is held as.
        /// </summary>
        public int RelateEquipID { get; set; }

        public GoodsModel GetRelatedModel()
        {
            return DomainUtil.ItemModelOwner.GetModel<GoodsModel>(this.RelateEquipID);
        }

        public Quality GetQuality()
        {
            return GetRelatedModel().GetQuality();
        }

        public int GetUseLevel()
        {
            return GetRelatedModel().UseLevel;
        }
    }
}
