using System;
using System.Collections.Generic;

namespace bralania.god.basal
{
	/// <summary>
	/// A list of awards handed to the award views.
	/// </summary>
	public class AwardPack
	{
		private List<Award> awardList;

		public AwardPack(List<Award> awardList)
		{
			this.awardList = awardList != null ? awardList : new List<Award>();
		}

		public int AwardNum()
		{
			return awardList.Count;
		}

		public bool HasAward()
		{
			return awardList.Count > 0;
		}

		/// <summary>
		/// With a filter, only the awards it accepts; without one (null), all of them.
		/// </summary>
		public List<Award> GetAwardList(Predicate<Award> filter = null)
		{
			if (filter == null)
				return awardList;
			return awardList.FindAll(filter);
		}
	}
}
