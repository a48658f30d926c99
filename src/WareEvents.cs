/*
 * Holds the ware-related events as read-only fields on one shared instance, INS, which the
 * GetWareEvents extension hands out for any AppContext. Each field is an Event created with a
 * fixed name string; senders trigger it and listeners add handlers to it. The event-argument
 * classes below carry the ware info, fighter ware, fighter or operation type that a handler needs.
 * Each of them pairs a one-argument constructor with a static Create that only calls that
 * constructor.
 */
using UnityEngine;
using System;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.ware;
using bralania.core;
using bralania.god.fighter;

/// <summary>
/// 武装相关事件
/// </summary>
public class WareEvents
{

	/// <summary>
	/// 英雄武装经验发生改变.
	/// </summary>
	public readonly Event<EventArgs,object> onChangedGoodsExp = new Event<EventArgs,object> ("ChangedGoodsExp");

	/// <summary>
	/// 武装更新...
	/// </summary>
	public readonly Event<EventArgs,object> onUpdate = new Event<EventArgs, object> ("Update");

	/// <summary>
	/// 武装强化操作改变...
	/// </summary>
	public readonly Event<EventArgs,object> onChangedWareStrengthenResult = new Event<EventArgs, object> ("ChangedWareStrengthenResult");

	/// <summary>
	/// 打开获取途径.
	/// </summary>
	public readonly Event<GetWareInfoEventArgs,object> onOpendGetWay = new Event<GetWareInfoEventArgs, object> ("OpendGetWay");
	/// <summary>
	/// 关闭获取途径.
	/// </summary>
	public readonly Event<EventArgs,object> onClosedGetWay = new Event<EventArgs, object> ("ClosedGetWay");

	/// <summary>
	/// 穿装备.
	/// </summary>
	public readonly Event<GetWareInfoEventArgs,object> onWearWare = new Event<GetWareInfoEventArgs, object> ("WearWare");

	/// <summary>
	/// 穿武装成功.
	/// </summary>
	public readonly Event<GetWareInfoEventArgs,object> onWearWareSucc = new Event<GetWareInfoEventArgs, object> ("WearWareSucc");

	/// <summary>
	/// 装备仓库.
	/// </summary>
	public readonly Event<ClickWareEquipEventArgs,object> onClickWareEquip = new Event<ClickWareEquipEventArgs, object> ("ClickWareEquip");
	/// <summary>
	/// 重新选择.
	/// </summary>
	public readonly Event<EventArgs,object> onReselectWare = new Event<EventArgs, object> ("ReselectWare");

	/// <summary>
	/// 经验已达上限.
	/// </summary>
	public readonly Event<EventArgs,object> onExpHasFull = new Event<EventArgs, object> ("ExpHasFull");

	/// <summary>
	/// 经验未达上限.
	/// </summary>
	public readonly Event<EventArgs,object> onExpUnFull = new Event<EventArgs, object> ("ExpUnFull");

	/// <summary>
	/// 确定选择所有素材.
	/// </summary>
	public readonly Event<EventArgs,object> onSureSelectMaterial = new Event<EventArgs, object> ("SureSelectMaterial");

	/// <summary>
	/// Single shared instance; since it is static readonly, every caller sees the same event
	/// objects, so a handler added through one path fires for triggers raised from any other path.
	/// </summary>
	public static readonly WareEvents INS = new WareEvents ();
}

public static class WareEventsEX
{
	/// <summary>
	/// The context argument is never read: every context gets the same INS, so handlers are not
	/// scoped per context.
	/// </summary>
	public static WareEvents GetWareEvents (this bralania.core.AppContext context)
	{
		return WareEvents.INS;
	}
}

/// <summary>
/// 点击武装装备事件参数
/// </summary>
public class ClickWareEquipEventArgs : System.EventArgs
{

	public ClickWareEquipEventArgs (bralania.god.ware.FighterWare fighterWare)
	{
		this.FighterWare = fighterWare;
	}

	/// <summary>
	/// Factory alongside the public constructor; both give an args object whose property has a
	/// public setter, so a handler can still reassign it.
	/// </summary>
	public static ClickWareEquipEventArgs Create (bralania.god.ware.FighterWare fighterWare)
	{
		return new ClickWareEquipEventArgs (fighterWare);
	}

	/// <summary>
	/// 英雄的武装.
	/// </summary>
	/// <value>The fighter.</value>
	public bralania.god.ware.FighterWare FighterWare{ get; set; }
}

/// <summary>
/// 点击武装英雄事件参数
/// </summary>
public class ClickWareFighterEventArgs : System.EventArgs
{

	public ClickWareFighterEventArgs (Fighter fighter)
	{
		this.Fighter = fighter;
	}

	public static ClickWareFighterEventArgs Create (Fighter fighter)
	{
		return new ClickWareFighterEventArgs (fighter);
	}

	/// <summary>
	/// 英雄
	/// </summary>
	/// <value>The fighter.</value>
	public Fighter Fighter{ get; set; }
}

public class OperationEventArgs : System.EventArgs
{
	public OperationEventArgs (bralania.god.ware.WareOperationType type)
	{
		this.Type = type;
	}

	public static OperationEventArgs Create (bralania.god.ware.WareOperationType type)
	{
		return new OperationEventArgs (type);
	}

	public bralania.god.ware.WareOperationType Type{ get; set; }
}

/// <summary>
/// 获取装备的事件参数
/// </summary>
public class GetWareInfoEventArgs : System.EventArgs
{
	/// <summary>
	/// The WareInfo is stored as given and a null one is accepted, so handlers of onOpendGetWay,
	/// onWearWare and onWearWareSucc cannot assume it is set.
	/// </summary>
	public GetWareInfoEventArgs (bralania.god.ware.WareInfo wareInfo)
	{
		this.WareInfo = wareInfo;
	}

	public static GetWareInfoEventArgs Create (bralania.god.ware.WareInfo wareInfo)
	{
		return new GetWareInfoEventArgs (wareInfo);
	}

	/// <summary>
	/// 武装信息
	/// </summary>
	/// <value>The WareInfo.</value>
	public bralania.god.ware.WareInfo WareInfo{ get; set; }
}
