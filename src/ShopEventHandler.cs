/*
 * Routes shop-related UI and domain events. Once the handler is added, it subscribes to building
 * clicks, view loading and opening, shop countdown completion and game-init completion. Clicks on
 * shop buildings open the shop or exchange view, gated by player level. Opening a view pushes the
 * shop type into the panel controller, requests shop data from the server and clears the refresh
 * flags. When a countdown finishes, the shop view is closed and the matching building is hidden.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.manor;
using bralania.god.shop;

class ShopEventHandler : GodEventHandler
{
	public ShopEventHandler ()
	{
		
	}
	protected override void AfterAdded(){
		base.AfterAdded ();
		// Each subscription below wires one handler in this class to a shared event source, so the
		// handlers only run after the base class has finished its own setup.
		ManorEventsEX.GetManorEvents(God.Context).onBuildingClick.Add(OnBuildingClickHandler);
		God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
		God.Events.View.onOpened.Add(ViewOpenedHandler);
		ShopEventsEx.GetShopEvents(God.Context).onFinishCountDown.Add(this.OnFinishCountDownHandler);
		MainEventsEx.GetMainEvents(God.Context).onGameInitCompleted.Add(this.GameInitCompletedHandler);
	}
	/// <summary>
	/// Stamps every ShopType with the current server time as its last refresh point, so each shop
	/// starts with a baseline once initialization completes.
	/// </summary>
	private void GameInitCompletedHandler(EventInfo<EventArgs,object> info){
		foreach(ShopType type in Enums.GetValues<ShopType>()){
			DomainUtil.ShopOwner.SetLastRefreshTimePoint(type,GodClock.GetServerDateTime());
		}
	}
	
	/// <summary>
	/// Closes the shop view only if it is currently open. It then resolves which building to hide
	/// from the expired shop's type and asks the manor to hide it.
	/// </summary>
	private void OnFinishCountDownHandler(EventInfo<FinishCountDownEventArgs,object> info){
		if(God.ViewManager.GetView(ViewKeys.SHOP_VIEW).State==View.ViewState.OPENED){			
			God.ViewManager.CloseView(ViewKeys.SHOP_VIEW);		
		}
		// Only BLACK and MYSTICAL map to a configured building ID. Any other type sends the unshow
		// request with ID 0.
		int buildingID = 0;
		ShopType shopType = info.Args.Type;
		if(shopType.Equals(ShopType.BLACK)){
			buildingID = God.GetPValue().GetInt("BLACK_MARKET_BUILDING_ID", 0);
		}
		else if(shopType.Equals(ShopType.MYSTICAL)){
			buildingID = God.GetPValue().GetInt("MYSTICAL_SHOP_BUILDING_ID", 0);
		}
		ManorEventsEX.GetManorEvents(God.Context).onUnShowBuilding.Trigger(this,
		                                                                    ShowBuildingArgs.Create(buildingID));
	}
	

	private void OnBuildingClickHandler(EventInfo<BuildingClickArgs,object> info){
		// The level is read once and compared against the configured open level of each gated
		// building.
		int level = DomainUtil.Player.Level;
		if(info.Args.Info.GetBuildingType().Equals(BuildingType.SHOP)){
			God.ViewManager.OpenView(ViewKeys.SHOP_VIEW,ShopType.NORMAL);
		}
		else if(info.Args.Info.GetBuildingType().Equals(BuildingType.BLACK_MARKET)){
			// For example, with BLACK_MARKET_OPEN_LEVEL 20 and player level 15, the view stays
			// closed and the tip reports level 20.
			if(level >= God.GetPValue().GetInt("BLACK_MARKET_OPEN_LEVEL",0)){
				God.ViewManager.OpenView(ViewKeys.SHOP_VIEW,ShopType.BLACK);
			}
			else{
				this.ShowTip(God.GetPValue().GetInt("BLACK_MARKET_OPEN_LEVEL",0));
			}
		}
		else if(info.Args.Info.GetBuildingType().Equals(BuildingType.MYSTICAL)){
			if(level>=God.GetPValue().GetInt("MYSTICAL_SHOP_OPEN_LEVEL",0)){
				God.ViewManager.OpenView(ViewKeys.SHOP_VIEW,ShopType.MYSTICAL);
			}
			else{
				this.ShowTip(God.GetPValue().GetInt("MYSTICAL_SHOP_OPEN_LEVEL",0));
			}
		}
		else if(info.Args.Info.GetBuildingType().Equals(BuildingType.EXCHANGE)){
			// The exchange view is opened with a null parameter. ViewOpenedHandler then keeps the
			// controller's existing shop type.
			God.ViewManager.OpenView(ViewKeys.EXCHANGE_VIEW,null);
		}
	}
	/// <summary>
	/// Formats a "this system opens at level N" message and asks the main events to show it in a
	/// tip box, passing 1.5f as the second argument.
	/// </summary>
	private void ShowTip(int level){
		string text = string.Format ("此系统{0}级开放", level);
		MainEventsEx.GetMainEvents (God.Context).onRequestTipBoxOpen.Trigger (this,
		                                                          TipBoxArgs.Create (text, 1.5f));
	}
	private void ViewRootLoadedHandler(EventInfo<ViewEventArgs,View> info){
		View view = info.Sender;
		UnityEngine.GameObject viewRoot = info.Sender.ViewRoot;
		if(view.Key.Equals(ViewKeys.SHOP_VIEW)){
			GodUnityUtil.AddChildAndReset(viewRoot,null);
		}
		if(view.Key.Equals(ViewKeys.EXCHANGE_VIEW)){
			GodUnityUtil.AddChildAndReset (viewRoot, null);
		}
	}
	/// <summary>
	/// Runs for every opened view and acts only on the shop and exchange keys.
	/// </summary>
	private void ViewOpenedHandler(EventInfo<ViewEventArgs,View> info) {
		View view = info.Sender;
		UnityEngine.GameObject viewRoot = info.Sender.ViewRoot;
		if(view.Key.Equals(ViewKeys.SHOP_VIEW)){
			// The open parameter must be a boxed ShopType, which OnBuildingClickHandler always
			// supplies for SHOP_VIEW. Any other value makes the cast throw.
			ShopType type = (ShopType)info.Args.Param;
			viewRoot.GetComponent<ShopPanelController>().ShopType = type;
			// The shop type is set on the controller before the server request, so the panel knows
			// which shop the response refreshes.
			God.GetService<bralania.god.server.ShopService> ().GetShopInfo ((int)type, null);
			DomainUtil.ShopOwner.SetRefresh(type,false);
		}
		if(view.Key.Equals(ViewKeys.EXCHANGE_VIEW)){
			if(info.Args.Param != null){
				ShopType type = (ShopType)info.Args.Param;
				viewRoot.GetComponent<ExchangeController>().SetShopType(type);
			}
			viewRoot.GetComponent<ExchangeController>().GetExchangeInfo();
			// Opening the exchange view clears the refresh flag for these four exchange-backed
			// shop types at once.
			DomainUtil.ShopOwner.SetRefresh(new System.Collections.Generic.List<ShopType>{
					ShopType.COLOSSEO,ShopType.EXPEDITION,ShopType.TOTEM,ShopType.UNION},false);
		}
	}
}
