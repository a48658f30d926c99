/*
 * Stores all loaded dramas, indexed by drama ID and also grouped by group ID. Both maps are
 * rebuilt whenever the model list is assigned, and the DramaModelOwner interface reads them.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;


namespace bralania.god.drama
{
	internal class GodDramaModelOwner : DramaModelOwner
	{
		private Dictionary<int, GodDramaModel> dramaMap;
		private Dictionary<int, List<DramaModel>> dramaGroupMap;
		
		#region Implement DramaModelOwner
		/// <summary>
		/// Uses the dictionary indexer, so an unknown ID throws KeyNotFoundException.
		/// </summary>
		DramaModel DramaModelOwner.GetModel (int id)
		{
			return dramaMap[id];
		}

		/// <summary>
		/// Returns null when no drama belongs to the group, so callers must check before iterating.
		/// </summary>
		ICollection<DramaModel> DramaModelOwner.GetModelsByGroupID (int groupID)
		{
			List<DramaModel> list;
			if(dramaGroupMap.TryGetValue(groupID, out list))
				return list;
			return null;
		}
		#endregion


		#region Interface for DB load
		public List<GodDramaModel> ModelList{
			get{
                return CommonUtil.CopyList(dramaMap.Values, new List<GodDramaModel>());
			}
			// Both maps are replaced, not cleared, on each assignment; a duplicate drama ID keeps
			// only the later model in the ID map, but both are added to their group's list.
			set{
				dramaMap = new Dictionary<int, GodDramaModel>();
                dramaGroupMap = new Dictionary<int, List<DramaModel>>();
				foreach(var item in value)
				{
					dramaMap[item.ID] = item;

                    List<DramaModel> list;
                    if (!dramaGroupMap.TryGetValue(item.GroupID, out list))
                    {
                        list = new List<DramaModel>();
                        dramaGroupMap[item.GroupID] = list;
                    }
                    list.Add(item);
				}
			}
		}
		#endregion
	}
}
