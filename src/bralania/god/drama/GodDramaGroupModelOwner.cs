/*
 * Holds every drama group loaded from the database. Groups can be looked up by their position in
 * the list or by their ID through a map built when the list is assigned.
 */
using System.Collections.Generic;


namespace bralania.god.drama
{
	class GodDramaGroupModelOwner : DramaGroupModelOwner
	{
		private List<GodDramaGroupModel> groupList;
		private Dictionary<int, DramaGroupModel> groupMap = new Dictionary<int, DramaGroupModel>();
		
		#region Implement DramaGroupModelOwner
		/// <summary>
		/// Uses the list indexer, so an index outside the range that HasGroup accepts throws
		/// instead of returning null.
		/// </summary>
		DramaGroupModel DramaGroupModelOwner.GetGroup (int index)
		{
			return groupList[index];
		}

		/// <summary>
		/// Returns null for an unknown ID instead of throwing.
		/// </summary>
		DramaGroupModel DramaGroupModelOwner.GetGroupByID (int ID)
		{
			DramaGroupModel group;
			if(groupMap.TryGetValue(ID, out group))
			{
				return group;
			}
			return null;
		}
		
		bool DramaGroupModelOwner.HasGroup (int index)
		{
			if(index >= 0 && index < groupList.Count)
				return true;
			return false;
		}
		#endregion
		

		#region Interface for DB load
		public List<GodDramaGroupModel> ModelList{
			get{
				return groupList;
			}
			// Assigning the list stamps each group with its position and maps it by ID; with
			// duplicate IDs the later group wins in the map, though both stay in the list.
			set{
				groupList = value;

			    GodDramaGroupModel groupModel;

                for (int i = 0; i < groupList.Count; i++)
				{
                    groupModel = groupList[i];
                    groupModel._Index = i;
                    groupMap[groupModel.ID] = groupModel;
				}
			}
		}
		#endregion
	}
}
