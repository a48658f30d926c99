/*
 * Data model for a single drama. The database loader fills its ID, group, description, lord gender
 * filter, criteria and actions through public setters. The DramaModel interface reads the same
 * fields and adds a check on whether the drama applies to a given lord gender.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;


namespace bralania.god.drama
{
	internal class GodDramaModel : DramaModel
	{
		private int id;
		private int groupID;
		private string desc;
		private List<DramaCriteriaInfo> criteriaInfoList;
		private List<DramaActionInfo> actionInfoList;
		/// <summary>
		/// Defaults to 2, which CheckLordGender treats as no gender restriction.
		/// </summary>
		private int lordGenderNum = 2;
		
		#region Implement DramaModel
		int DramaModel.ID {
			get {
				return id;
			}
		}

		int DramaModel.GroupID {
			get {
				return groupID;
			}
		}

		string DramaModel.Desc {
			get {
				return desc;
			}
		}

		ICollection<DramaCriteriaInfo> DramaModel.CriteriaInfoList {
			get {
				return criteriaInfoList;
			}
		}

		ICollection<DramaActionInfo> DramaModel.ActionInfoList {
			get {
				return actionInfoList;
			}
		}

		/// <summary>
		/// Any value of 2 or more accepts every gender; a smaller value is cast to Gender and must
		/// equal the argument, so a stored 0 matches only the gender whose value is 0.
		/// </summary>
		bool DramaModel.CheckLordGender (Gender gender)
		{
			if(lordGenderNum >= 2)
			{
				return true;
			}

			var type = (Gender)lordGenderNum;
			return type == gender;
		}
		#endregion
		
		
		#region Interface for DB load
		public int ID{
			get{
				return id;
			}
			set{
				id = value;
			}
		}
		
		public int GroupID{
			get{
				return groupID;
			}
			set{
				groupID = value;
			}
		}
		
		public string Desc{
			get{
				return desc;
			}
			set{
				desc = value;
			}
		}

		public int LordGender
		{
			get
			{
				return lordGenderNum;
			}
			set
			{
				lordGenderNum = value;
			}
		}
		
		public List<GodDramaCriteriaInfo> CriteriaInfoList{
			get{
                var list = new List<GodDramaCriteriaInfo>();
                return CommonUtil.CopyList(criteriaInfoList, list);
			}
			// Each list setter copies the items into a new internal list typed as the interface,
			// and each getter returns a fresh list from CommonUtil.CopyList, so callers never get
			// the internal list itself.
			set{
                criteriaInfoList = new List<DramaCriteriaInfo>();
                foreach (var item in value)
                {
                    criteriaInfoList.Add(item);
                }
			}
		}
		
		public List<GodDramaActionInfo> ActionInfoList{
			get{
				var list = new List<GodDramaActionInfo>();
                return CommonUtil.CopyList(actionInfoList, list);
			}
			set{
                actionInfoList = new List<DramaActionInfo>();
                foreach (var item in value)
                {
                    actionInfoList.Add(item);
                }				
			}
		}
		#endregion
	}
}
