/*
 * Gives AppContext a GetCampaignEvents extension that ignores the context and returns
 * CampaignEvents.INS.
 */
#region using
using bralania.core;
using System.Runtime.CompilerServices;
using System;
#endregion

public static class CampaignEventsEx
{

	public static CampaignEvents GetCampaignEvents(this AppContext context)
	{
		return CampaignEvents.INS;
	}
}
