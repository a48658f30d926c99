/*
 * Fills one award slot in the battle result. It picks a background from the item's quality,
 * decides whether the red point shows for equipment, swaps in a new icon and shows the count.
 * UpdateByData must run before any click, because OnClick reads the award that UpdateByData
 * stores.
 */
using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.package;
using UnityEngine;

/// <summary>
/// 战场奖励item
/// </summary>
public class BattleAwardItemController : MonoBehaviour {

	/// <summary>
	/// 背景
	/// </summary>
	public GameObject bg;

	/// <summary>
	/// 图标容器
	/// </summary>
	public GameObject iconContainer;

	/// <summary>
	/// 数量标签
	/// </summary>
	public GameObject numLabel;

	/// <summary>
	/// 红点提示
	/// </summary>
	public GameObject redPoint;

	/// <summary>
	/// 图标
	/// </summary>
	private GameObject icon;

	/// <summary>
	/// 奖励
	/// </summary>
	private Award award;

	/// <summary>
	/// 根据数据更新item
	/// </summary>
	public void UpdateByData(Award award) {
		
		//播放拾取音效
		God.AudioManager.PlayAudio("Common_goods");
		
		this.award = award;
		//背景
		if(award.IsGoods) {
			GoodsModel model = award.GetModel<GoodsModel>();
			// The sprite name joins the prefix to the goods quality name in lower case; for
			// example, a quality named BLUE gives equip_blue.
			bg.GetComponent<UISprite>().spriteName = "equip_" + model.GetQuality().GetName().ToLower();
			//更新有无装备红点显示
			if(redPoint != null) {
				if(model.GetGoodsType() == GoodsType.EQUIP || model.GetGoodsType() == GoodsType.WARE) {
					ItemModelOwner itemOwner = DomainUtil.ItemModelOwner;
					FighterOwner fighterOwner = DomainUtil.FighterOwner;
					// Walks the fighters listed for the goods and stops at the first owned one
					// whose EquipSatisfy accepts this item, which leaves the point on. Otherwise
					// the last owned fighter checked sets the point. If no listed fighter is
					// owned, the point keeps its earlier state.
					foreach(string aliasHash in model.GetFighterAliasHashList()) {
						int confID = itemOwner.GetModel(aliasHash).ItemID;
						if(fighterOwner.HasFighter(confID)) {
							Fighter fighter = fighterOwner.GetFighter(confID);
							redPoint.SetActive(fighter.EquipSatisfy(award.ItemID));
							if(fighter.EquipSatisfy(award.ItemID)) {
								break;
							}
						}
					}
				} else {
					//不是装备类型军械
					redPoint.SetActive(false);
				}
			}
		} else {
			bg.GetComponent<UISprite>().spriteName = "equip_white";
		}

		//图标
		if(null != icon) {
			// The icon from an earlier call is passed to God.AS.Back. A new icon is then made at
			// the container widget's width, height and depth and parented under it.
			God.AS.Back(icon);
		}
		
		UIWidget iconWidget = iconContainer.GetComponent<UIWidget>();
		icon = God.IconManager.GetUIIcon(award.ItemID, iconWidget.width, iconWidget.height, iconWidget.depth);
		icon.AddChildAndReset(iconContainer);

		//数量
		numLabel.SetLabelText(award.Num.ToString(), UILabel.Effect.Shadow);

	}
	
	/// <summary>
	/// item点击
	/// </summary>
	/// <remarks>
	/// 本类需要有碰撞器，且类需要在碰撞器所注册的对象上
	/// </remarks>
	private void OnClick() {

		bralania.god.common.ToolTipsManager.GetInstance().ShowTips(award.ItemID);
		
	}
}
