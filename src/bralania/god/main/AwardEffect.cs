/*
 * Plain data row; AwardEffectOwner keys these rows by ItemID.
 */
namespace bralania.god.main {
	/// <summary>
	/// 奖励特效配置（AwardEffectConfig的一行）：奖励此物品时显示名为EffectName的特效
	/// </summary>
	public class AwardEffect {
		public int ItemID { get; set; }
		public string EffectName { get; set; }
	}
}
