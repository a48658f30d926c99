/*
 * Declares a live treasure box: its type, free space, needed, remaining and maximum counts, free
 * and single-cost descriptions, a first normal cost and a check for a free use.
 */
using bralania.god.basal;

namespace bralania.god.treasurebox
{
    public interface TreasureBox : Item
    {
        TreasureBoxType Type { get; }
        long FreeSpace { get;  }
        int NeedTimes { get; }
        int RemainTimes { get; }
        int MaxTimes { get; }
        string GetFreeDesc();
        DemandResult FirstNormalCost { get; }
        string GetOneCostDesc();
        bool HasFree();
    }
}
