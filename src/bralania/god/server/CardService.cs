/*
 * BuyCard wraps the item ID in a one-element array and posts it as operation 108301 of controller
 * 1083 with the callback.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class CardService : bralania.god.basal.Service
	{
		public CardService()
		{

		}
		public static readonly int CONTROLLER_ID = 1083;
		public static readonly int OPERATION_ID_BuyCard = 108301;
		public void BuyCard(int itemID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				itemID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_BuyCard, @params, callback);
		}
	}
}
