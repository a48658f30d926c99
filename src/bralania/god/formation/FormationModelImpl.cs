using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.formation
{
    /// <summary>
    /// Config template of a formation, read from FormationModelConfig. Its ItemID is the
    /// formation's FormationID; enum values arrive as their names.
    /// </summary>
    public class FormationModelImpl : ItemModel, FormationModel
    {
        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.FORMATION; }
        }

        public FormationID FormationID
        {
            get { return (FormationID)this.ItemID; }
        }

        public bool NeedLord { get; set; }
        public List<long> IndexList { get; set; }
        public int LowestLevel { get; set; }
        public int LowestStar { get; set; }

        /// <summary>
        /// The FighterQuality name, for example "WHITE".
        /// </summary>
        public string LowestQuality { get; set; }

        /// <summary>
        /// The Gender name that may not go on, empty for none.
        /// </summary>
        public string LimitGender { get; set; }

        FighterQuality FormationModel.LowestQuality
        {
            get { return Enums.ToEnum<FighterQuality>(this.LowestQuality); }
        }
    }
}
