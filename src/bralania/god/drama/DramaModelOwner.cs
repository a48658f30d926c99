/*
 * Looks up a drama model by ID, or all models sharing a group ID.
 */
using System.Collections.Generic;

namespace bralania.god.drama
{
	public interface DramaModelOwner
	{
        DramaModel GetModel(int id);

        ICollection<DramaModel> GetModelsByGroupID(int groupID);
	}
}
