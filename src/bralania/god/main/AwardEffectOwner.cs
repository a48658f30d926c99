/*
 * Keeps award effect rows in one map keyed by item ID, and NeedEffect and GetEffectName both
 * answer from that map.
 */
using System.Collections.Generic;

namespace bralania.god.main {
	/// <summary>
	/// 奖励特效配置，按物品ID保存
	/// </summary>
	public class AwardEffectOwner {
		private Dictionary<int, AwardEffect> awardEffectMap = new Dictionary<int, AwardEffect>();

		public void AddAwardEffect(AwardEffect awardEffect) {
			// A later row with the same item ID replaces the earlier one, so the last row added
			// wins.
			awardEffectMap[awardEffect.ItemID] = awardEffect;
		}

		/// <summary>
		/// 奖励此物品时是否显示特效
		/// </summary>
		public bool NeedEffect(int itemID) {
			return awardEffectMap.ContainsKey(itemID);
		}

		/// <summary>
		/// 此物品的特效名，没有特效时为null
		/// </summary>
		public string GetEffectName(int itemID) {
			AwardEffect awardEffect;
			return awardEffectMap.TryGetValue(itemID, out awardEffect) ? awardEffect.EffectName : null;
		}
	}
}
