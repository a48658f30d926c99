/*
 * A drama group with an ID, an Index, a description, a skippable flag and its criteria infos.
 */
using System.Collections.Generic;

namespace bralania.god.drama
{
    public interface DramaGroupModel
    {
        int ID { get; }

        int Index { get; }

        string Desc { get; }

        bool CanBeSkipped { get; }

        ICollection<DramaCriteriaInfo> CriteriaInfoList { get; }
    }
}
