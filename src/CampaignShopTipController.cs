/*
 * Shows the prompt that appears when a mystical shop or black market is found. Setting ShopType
 * updates the headline on the next frame. A tap closes the tip view for that shop type and then
 * opens the shop. If the player's level is below the configured open level, it shows a 1.5 second
 * tip box with the required level instead.
 */
using UnityEngine;

using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.shop;

class CampaignShopTipController : MonoBehaviour
{
	public GameObject clickContainer;

	public GameObject name;
		
	private ShopType shopType;
	
	private bool isChanged;
	
	private void Start()
	{
		UIEventListener.Get(clickContainer).onClick = OnClickBgHandler;
	}
	
	private void Update()
	{
		if (isChanged)
		{
			isChanged = false;
			// Only the mystical and black market types set a headline; any other type leaves the
			// label unchanged.
			if (shopType == ShopType.MYSTICAL) {
				GodUnityUtil.SetLabelText (name, "发现神秘宝库！", GodColors.GetColor (GodColor.YELLOW), UILabel.Effect.Outline8, GodColor.BLACK, 2f, 2f);
			} else if (shopType == ShopType.BLACK) {
				GodUnityUtil.SetLabelText (name, "发现黑市！", GodColors.GetColor (GodColor.YELLOW), UILabel.Effect.Outline8, GodColor.BLACK, 2f, 2f);
			}
		}
	}
	
	private void OnClickBgHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_OPENUI);
		if (ShopType.Equals (ShopType.MYSTICAL)) {
			God.ViewManager.CloseView (ViewKeys.CAMPAIGN_MYSTICAL_SHOP_TIP_VIEW);
		} else if (ShopType.Equals (ShopType.BLACK)) {
			God.ViewManager.CloseView (ViewKeys.CAMPAIGN_BLACK_MARKET_SHOP_TIP_VIEW);
		}
		// The player's level is compared with the open level read from GetPValue. An absent key
		// defaults to 0, so the shop then always opens. Example: level 20 against an open level of
		// 25 shows the tip instead.
		int level = DomainUtil.Player.Level;

		if (ShopType == bralania.god.shop.ShopType.BLACK) {
			if (level >= God.GetPValue ().GetInt ("BLACK_MARKET_OPEN_LEVEL", 0)) {
				God.ViewManager.OpenView (ViewKeys.SHOP_VIEW, ShopType);
			} else {
				ShowTip (God.GetPValue ().GetInt ("BLACK_MARKET_OPEN_LEVEL", 0));
			}
		} else if (ShopType == bralania.god.shop.ShopType.MYSTICAL) {
			if (level >= God.GetPValue ().GetInt ("MYSTICAL_SHOP_OPEN_LEVEL", 0)) {
				God.ViewManager.OpenView (ViewKeys.SHOP_VIEW, ShopType);
			} else {
				ShowTip (God.GetPValue ().GetInt ("MYSTICAL_SHOP_OPEN_LEVEL", 0));
			}
		}
	}

	private void ShowTip(int level){
		// The level number is formatted into the tip text shown by the main tip box event.
		string str = string.Format("此系统{0}级开放", level);
		MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(str, 1.5f));
	}
	
	/// <summary>
	/// gets or sets the shop type.
	/// </summary>
	/// <value>The shop type.</value>
	public ShopType ShopType 
	{
		get { return shopType; }
		set 
		{ 
			shopType = value; 
			isChanged = true;
		}
	}
}
