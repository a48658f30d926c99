using System.Collections.Generic;
using dto;

namespace bralania.god.basal
{
	/// <summary>
	/// The awards of an AwardListDTO, in server order. A DTO without a list gives an empty one.
	/// </summary>
	public class AwardList
	{
		private List<Award> awardList = new List<Award>();

		private AwardList()
		{
		}

		public static AwardList Create(AwardListDTO dto)
		{
			AwardList list = new AwardList();
			if (dto != null && dto.awardList != null)
			{
				foreach (AwardDTO awardDTO in dto.awardList)
				{
					list.awardList.Add(new Award(awardDTO));
				}
			}
			return list;
		}

		public List<Award> GetAwardList()
		{
			return awardList;
		}

		public List<Award> GetAwardByGodItemType(GodItemType type)
		{
			return awardList.FindAll(award => GodItemTypes.ForItemID(award.ItemID) == type);
		}
	}
}
