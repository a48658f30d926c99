/*
 * Declares the shop event hub and its argument types. A single static ShopEvents instance holds
 * named events for domain changes, purchases, sold-out goods, countdown completion and opening the
 * exchange panel. The GetShopEvents extension lets callers reach that instance through an
 * AppContext.
 */
using System;
using bralania.core;
using bralania.god.shop;

public class ShopEvents{	
	/// <summary>
	/// The on changed shop domain.
	/// </summary>
	public readonly Event<EventArgs,object> onChangedShopDomain = new Event<EventArgs,object>("ChangeShopDomain");
	public readonly Event<EventArgs,object> onBuyGoods = new Event<EventArgs,object>("BuyGoods");
	public readonly Event<EventArgs,object> onSoldOutGoods = new Event<EventArgs,object>("SoulOutGoods");
	public readonly Event<FinishCountDownEventArgs,object> onFinishCountDown = new Event<FinishCountDownEventArgs,object>("FinishCountDown");

	public readonly Event<OpenExchangePanelEventArgs,object> onOpenExchangePanel = new Event<OpenExchangePanelEventArgs,object>("OpenExchangeByUnion");
	
	
	/// <summary>
	/// A process-wide singleton, so every subscriber and trigger shares the same event objects.
	/// </summary>
	public static readonly ShopEvents INS = new ShopEvents();
}
public static class ShopEventsEx {
	/// <summary>
	/// Ignores the context argument and always returns the singleton.
	/// </summary>
	public static ShopEvents GetShopEvents(this AppContext context){
		return ShopEvents.INS;
	}
}
/// <summary>
/// Finish count down event arguments.
/// </summary>
public class FinishCountDownEventArgs :EventArgs {
	/// <summary>
	/// Carries the shop type whose countdown ended. Shop code reads it to choose which building to
	/// hide.
	/// </summary>
	public FinishCountDownEventArgs(ShopType type) {
		this.Type = type;
	}
	public static FinishCountDownEventArgs Create(ShopType type) {
		return new FinishCountDownEventArgs(type);
	}
	/// <summary>
	/// Gets the type.
	/// </summary>
	/// <value>The type.</value>
	public ShopType Type {
		get;
		private set;
	}
}
/// <summary>
/// Carries the key of the view that requested the exchange panel.
/// </summary>
public class OpenExchangePanelEventArgs :EventArgs{
	public OpenExchangePanelEventArgs(string viewKey){
		this.ViewKey = viewKey;
	}
	public static OpenExchangePanelEventArgs Create(string viewKey) {
		return new OpenExchangePanelEventArgs(viewKey);
	}
	public string ViewKey{
		get;
		private set;
	}
}
