/*
 * Declares internal ranking static data: a rank type and two maximum counts.
 */
using bralania.god.basal;

namespace bralania.god.ranking
{
    interface RankingModel : ItemModel
    {
        GodRankType GodRankType { get; }
        int MaxRawNum { get; }
        int MaxRankNum { get; }
    }
}
