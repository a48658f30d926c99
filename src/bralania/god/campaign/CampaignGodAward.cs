/*
 * Collects awards in the order SetAward receives them. GetAwardList returns the live list itself
 * rather than a copy.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.campaign {
	internal class CampaignGodAward {
		private List<Award> awardList;

		public CampaignGodAward() {
			awardList = new List<Award>();
		}

		public void SetAward(Award award) {
			awardList.Add(award);
		}

		public List<Award> GetAwardList() {
			return awardList;
		}
	}

}
