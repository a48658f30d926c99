using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.package
{
    /// <summary>
    /// The equipment slots of a fighter at one quality, read from EquipGroupModelConfig; the
    /// position in EquipAliasList is the slot index.
    /// </summary>
    public class EquipGroupModel : ItemModel
    {
        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.EQUIP_GROUP; }
        }

        public List<string> EquipAliasList { get; set; }

        public List<EquipModel> GetEquipModelList()
        {
            List<EquipModel> list = new List<EquipModel>();
            foreach (string alias in this.EquipAliasList)
            {
                list.Add(DomainUtil.ItemModelOwner.GetModel<EquipModel>(alias));
            }
            return list;
        }
    }
}
