/*
 * Declares treasure box static data, its normal costs and a first cost, plus TreasureBoxType
 * numbered 1 to 4, with 0 naming none.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.treasurebox
{
    public interface TreasureBoxModel : ItemModel
    {
        TreasureBoxType BoxType { get; }
        List<DemandResult> NormalCosts { get; }
        DemandResult FirstNormalCost { get; }
    }

    public enum TreasureBoxType : int
    {
         GOLD       = 1,
         DIAMOND    = 2,
         TEN_DIAMOND = 3,
         TEN_GOLD   = 4,
    }
}
