/*
 * Declares the package feature's named events, one shared PackageEvents object that holds them, an
 * extension that hands that object to any AppContext, and an argument type that carries an item
 * ID. Senders such as the batch sell panel trigger an event with
 * SelectGoodsEventArgs.Create(itemID), and listeners add handlers to the same readonly fields.
 * Because every caller of GetPackageEvents reaches one object, a handler added anywhere sees every
 * trigger made through it.
 */
using System;
using bralania.core;
public class PackageEvents
{
    /// <summary>
    /// 物品刷新（数量更新、道具更新，装备更新）
    /// </summary>
    public readonly Event<EventArgs, object> onGoodsChanged = new Event<EventArgs, object>("GoodsChanged");

    /// <summary>
    /// 使用物品成功
    /// </summary>
    public readonly Event<EventArgs, object> onUsedGoodsSuccess = new Event<EventArgs, object>("UsedGoodsSuccess");

    /// <summary>
    /// 删除出售物品
    /// </summary>
    public readonly Event<SelectGoodsEventArgs, object> onRemoveSellGoods = new Event<SelectGoodsEventArgs, object>("RemoveSellGoods");
    
    /// <summary>
    /// 批量出售
    /// </summary>
    public readonly Event<SelectGoodsEventArgs, object> onBatchSellGoods = new Event<SelectGoodsEventArgs, object>("BatchSellGoods");

    /// <summary>
    /// 增加已出售装备
    /// </summary>
    public readonly Event<SelectGoodsEventArgs, object> onIconAdd = new Event<SelectGoodsEventArgs, object>("IconAdd");

    /// <summary>
    /// 取消出售
    /// </summary>
    public readonly Event<EventArgs, object> onCancelSell = new Event<EventArgs, object>("CancelSell");


    /// <summary>
    /// Built once when the type initializes; GetPackageEvents returns this object, so senders and
    /// listeners share the same event fields.
    /// </summary>
    public static readonly PackageEvents INS = new PackageEvents();
}

public static class PackageEventsEX
{
    /// <summary>
    /// The context argument is never read; whatever context is passed, the static instance comes
    /// back.
    /// </summary>
    public static PackageEvents GetPackageEvents(this AppContext context)
    {
        return PackageEvents.INS;
    }
}

/// <summary>
/// 选中物品事件属性
/// </summary>
public class SelectGoodsEventArgs : EventArgs
{
    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="itemID">物品ID</param>
    public SelectGoodsEventArgs(int itemID)
    {
        ItemID = itemID;
    }

    /// <summary>
    /// 创建选中物品事件属性
    /// </summary>
    /// <param name="itemID">物品ID</param>
    /// <returns></returns>
    public static SelectGoodsEventArgs Create(int itemID)
    {
        return new SelectGoodsEventArgs(itemID);
    }

    /// <summary>
    /// ItemID
    /// </summary>
    public int ItemID { get; set; }
}
