/*
 * Groups the fighter models that supply head portraits into system, fighter and totem lists,
 * filled once at construction from the lord, general and totem item models. Queries flatten each
 * model's nested head-item-ID lists into one list, either for a whole head type or for the system
 * heads of one gender. IsOpen tells whether the player owns a fighter of at least the first
 * quality its heads require. Because the lists are filled only at construction, models registered
 * afterwards do not appear.
 */
using System;
using System.Collections.Generic;
using bralania.god.fighter;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.player
{
	/// <summary>
	/// 头像拥有者
	/// </summary>
	class RoleHeadOwner
	{
		/// <summary>
		/// 初始化
		/// </summary>
		public RoleHeadOwner ()
		{
			// All three head types get a list up front, so HasModelList is true for them even when
			// no models exist.
			RoleHeadMapByHeadType = new Dictionary<HeadType, List<FighterModel>>();

			RoleHeadMapByHeadType[HeadType.SYSTEM] = new List<FighterModel>();
			RoleHeadMapByHeadType[HeadType.FIGHTER] = new List<FighterModel>();
			RoleHeadMapByHeadType[HeadType.TOTEM] = new List<FighterModel>();

			ICollection<FighterModel> systemList = DomainUtil.ItemModelOwner.
				getModelList<FighterModel> (GodItemType.LORD);
			foreach (FighterModel model in systemList)
			{
				RoleHeadMapByHeadType[HeadType.SYSTEM].Add(model);
			}

			ICollection<FighterModel> generalList = DomainUtil.ItemModelOwner.
				getModelList<FighterModel> (GodItemType.GENERAL);
			foreach (FighterModel model in generalList)
			{
				RoleHeadMapByHeadType[HeadType.FIGHTER].Add(model);
			}
			
			ICollection<FighterModel> totemList = DomainUtil.ItemModelOwner.
				getModelList<FighterModel> (GodItemType.TOTEM);
			foreach (FighterModel model in totemList)
			{
				RoleHeadMapByHeadType[HeadType.TOTEM].Add(model);
			}


		}

		/// <summary>
		/// 结合以头像类型为键搜寻的fighterModel序列
		/// </summary>
		public Dictionary<HeadType, List<FighterModel>> RoleHeadMapByHeadType 
		{ 
			get; 
			private set; 
		}

		/// <summary>
		/// 是否存在对应头像类型的model序列
		/// </summary>
		public bool HasModelList(HeadType type)
		{
			return RoleHeadMapByHeadType.ContainsKey (type);
		}

		/// <summary>
		/// 以头像类型取得头像ID序列
		/// </summary>
		public List<int> GetHeadItemIDListByType(HeadType type)
		{
			// An unknown type yields an empty list rather than null.
			List<FighterModel> headList = new List<FighterModel>();
			if (HasModelList(type))
			{
				headList = RoleHeadMapByHeadType[type];
			}

			List<int> headTypeList = new List<int>();
			foreach(FighterModel model in headList)
			{
				// Each model holds a list of ID lists; for [[1,2],[3]] this adds 1, 2 and 3 in
				// that order.
				foreach (List<int> openType in model.GetHeadsItemIDList())
				{
					foreach(int head in openType)
					{
						headTypeList.Add(head);
					}
				}
			}
			return headTypeList;
		}

		/// <summary>
		/// 获取对应头像类型的model序列
		/// </summary>
		public List<FighterModel> GetHeadModelListByType(HeadType type)
		{
			if (HasModelList(type))
			{
				return RoleHeadMapByHeadType[type];
			}
			// Unlike the ID query, this returns null for an unmapped type, so callers must check
			// the result.
			return null;
		}

		/// <summary>
		/// 判断头像是否开启
		/// </summary>
		/// <returns><c>true</c>, if open was ised, <c>false</c> otherwise.</returns>
		public bool IsOpen(FighterModel model)
		{
			FighterOwner owner = DomainUtil.FighterOwner;
			if (owner.HasFighter(model.ItemID) && model.GetHeadsOpenQualityList().Count > 0)
			{
				// Only the first entry of the open-quality list is compared, and a fighter whose
				// quality is at least that value opens the heads.
				FighterQuality quality = model.GetHeadsOpenQualityList()[0];
				return owner.GetFighter(model.ItemID).Quality >= quality;
			}
			return false;
		}

		/// <summary>
		/// 以性别获取系统头像的ID 序列
		/// </summary>
		public List<int> GetSysHeadItemIDListByGender(Gender gender)
		{
			if (HasModelList(HeadType.SYSTEM) && RoleHeadMapByHeadType[HeadType.SYSTEM].Count > 0)
			{
				List<FighterModel> headModelList = new List<FighterModel>();

				foreach(FighterModel model in RoleHeadMapByHeadType[HeadType.SYSTEM])
				{
					if (model.Gender.Equals(gender))
					{
						headModelList.Add(model);
					}
				}

				List<int> headList = new List<int>();
				foreach (FighterModel head in headModelList)
				{
					foreach(List<int> headTypeList in head.GetHeadsItemIDList())
					{
						foreach(int headTypeID in headTypeList)
						{
							headList.Add(headTypeID);
						}
					}
				}
				return headList;
			}
			// Returns null when there are no system models, but an empty list when none of them
			// match the gender.
			return null;
		}

		/// <summary>
		/// 以性别获取系统序列中的第一个头像ID代号.
		/// </summary>
		public int GetFirstSysHeadByGender(Gender gender)
		{
			if (HasModelList(HeadType.SYSTEM) && RoleHeadMapByHeadType[HeadType.SYSTEM].Count > 0)
			{
				List<FighterModel> headModelList = new List<FighterModel>();
				
				foreach(FighterModel model in RoleHeadMapByHeadType[HeadType.SYSTEM])
				{
					if (model.Gender.Equals(gender))
					{
						headModelList.Add(model);
					}
				}
				if (headModelList.Count > 0)
				{
					return headModelList[0].GetFirstHeadItemID();
				}
			}
			// 0 comes back both when the system list is empty and when no system model matches the
			// gender.
			return 0;
		}
	}
}
