/*
 * Data model for a drama group. Public setters are filled by the database loader, while the
 * DramaGroupModel interface exposes a read-only view of the same fields through explicit
 * implementations. The index is assigned by the owning list rather than by the data.
 */
using System.Collections.Generic;
using bralania.god.common;

namespace bralania.god.drama
{
	class GodDramaGroupModel : DramaGroupModel
	{
		private int id;
		private string desc;
		private bool canBeSkipped;
		private List<DramaCriteriaInfo> criteriaInfoList;

		#region Implemente DramaGroupModel
		int DramaGroupModel.ID {
			get {
				return id;
			}
		}

		/// <summary>
		/// Reports the position that GodDramaGroupModelOwner assigned when it loaded the list.
		/// </summary>
		int DramaGroupModel.Index {
			get {
				return _Index;
			}
		}

		string DramaGroupModel.Desc {
			get {
				return desc;
			}
		}

		bool DramaGroupModel.CanBeSkipped {
			get {
				return canBeSkipped;
			}
		}

		ICollection<DramaCriteriaInfo> DramaGroupModel.CriteriaInfoList {
			get {
				return criteriaInfoList;
			}
		}
		#endregion


		#region Interface for DB load
		public int _Index{ get; set; }
		
		public int ID{
			get{
				return id;
			}
			set{
				id = value;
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
		
		public bool CanBeSkipped{
			get{
				return canBeSkipped;
			}
			set{
				canBeSkipped = value;
			}
		}
		
		/// <summary>
		/// The getter hands CommonUtil.CopyList a fresh list and returns its result; the setter
		/// builds a new internal list from the items, so later edits to the passed list do not
		/// reach the model. A null value makes the foreach throw.
		/// </summary>
		public List<GodDramaCriteriaInfo> CriteriaInfoList{
			get{
                var list = new List<GodDramaCriteriaInfo>();
                return CommonUtil.CopyList(criteriaInfoList, list);
			}
			set{
                criteriaInfoList = new List<DramaCriteriaInfo>();
                foreach (var item in value)
                {
                    criteriaInfoList.Add(item);                    
                }
			}
		}
		#endregion
	}
}
