/*
 * Describes one treasure box kind as loaded from item configuration: its id, alias, name,
 * description, box type and normal costs. Costs arrive as two parallel lists, one of numbers and
 * one of aliases, and are combined into DemandResult objects when the alias list is set. The
 * explicit interface members give read-only access, and the item type is always TREASURE_BOX.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.treasurebox {
    public class TreasureBoxModelImpl : ItemModel, TreasureBoxModel {
        private int itemID;
        private string alias;
        private string name;
        private string desc;
        private TreasureBoxType boxType;
        private List<DemandResult> normalCosts;


        public int ItemID {
            get { return itemID; }
            set { itemID = value; }
        }


        public string Alias {
            get { return alias; }
            set { alias = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }

        }

        public string Desc {
            get { return desc; }
            set { desc = value; }
        }

        public string BoxType {
            get { return boxType.ToString(); }
            // Parsed from text, so the string must match a TreasureBoxType name.
            set { boxType = Enums.ToEnum<TreasureBoxType>(value); }
        }

        public List<int> NormalCostNums { get; set; }

        /// <summary>
        /// The getter builds a fresh list on every read.
        /// </summary>
        public List<string> NormalCostAliasList {
            get {
                List<string> alis = new List<string>();
                foreach (DemandResult res in this.normalCosts) {
                    alis.Add(res.GetAlias());
                }

                return alis;
            }
            set {
                normalCosts = new List<DemandResult>();
                for (int i = 0; i < value.Count; i++) {
                    // NormalCostNums must already be set and hold at least as many entries as
                    // there are aliases; the i-th alias pairs with the i-th number.
                    normalCosts.Add(new DemandResult(value[i], this.NormalCostNums[i]));
                }
            }
        }

        TreasureBoxType TreasureBoxModel.BoxType {
            get { return boxType; }
        }

        List<DemandResult> TreasureBoxModel.NormalCosts {
            get { return normalCosts; }
        }

        DemandResult TreasureBoxModel.FirstNormalCost {
            get {
                if (normalCosts.Count > 0) {
                    // Null when no costs were configured.
                    return normalCosts[0];
                }
                return null;
            }
        }

        int ItemModel.ItemID {
            get { return itemID; }
        }

        string ItemModel.Alias {
            get { return alias; }
        }

        GodItemType ItemModel.ItemType {
            get { return GodItemType.TREASURE_BOX; }
        }

        string bralania.god.basal.ItemModel.Name {
            get {
                return this.name;
            }
        }

        string bralania.god.basal.ItemModel.Desc {
            get {
                return this.desc;
            }
        }
    }
}
