/*
 * One drama: its ID, group ID, description, a lord-gender check, and its criteria and action
 * infos.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.drama
{
    public interface DramaModel
    {
        int ID { get; }

        int GroupID { get; }

        string Desc { get; }

        bool CheckLordGender(Gender gender);

        ICollection<DramaCriteriaInfo> CriteriaInfoList { get; }

        ICollection<DramaActionInfo> ActionInfoList { get; }
    }
}
