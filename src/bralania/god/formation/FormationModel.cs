/*
 * Declares a formation's static data: its FormationID, lord requirement, long slot indices, and
 * minimum level, star, quality and a gender limit.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.formation
{
    public interface FormationModel : ItemModel
    {
        FormationID FormationID { get; }
        bool NeedLord { get; }
        List<long> IndexList { get; }

        int LowestLevel { get; }
        int LowestStar { get; }
        FighterQuality LowestQuality { get; }
        string LimitGender { get; }
    }
}
