/*
 * Holds one shared instance with a single event that is raised when treasure box owner data
 * changes. The extension method returns that same instance from any AppContext.
 */
using System;
using bralania.core;
using bralania.god.basal;
using UnityEngine;
using bralania.god.common;

/// <summary>
/// 遗产宝箱事件管理类
/// </summary>
public class TreasureBoxEvents
{
    private TreasureBoxEvents()
	{
	}
    public static readonly TreasureBoxEvents INS = new TreasureBoxEvents();


    public Event<EventArgs, object> onTreasureBoxOwnerChanged =
		new Event<EventArgs, object>("TreasureBoxOwnerChanged");
}

/// <summary>
/// 遗产宝箱事件扩展管理类
/// </summary>
public static class TreasureBoxEventsEX
{
	public static TreasureBoxEvents GetTreasureBoxEvents(this AppContext context)
    {
        return TreasureBoxEvents.INS;
    }
}
