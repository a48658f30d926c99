using System;
using bralania.core;

/// <summary>
/// 为context扩展各种事件
/// </summary>
public static class TotemSecretEventsEX
{
	/// <summary>
	/// 获得TotemSecret事件派发们
	/// </summary>
	public static TotemSecretEvents GetTotemSecretEvents (this AppContext context)
	{
		// Every context gets the same static instance, so listeners are shared across contexts.
		return TotemSecretEvents.INS;
	}
}
