/*
 * Requests to controller 1002. GetPairs and RemovePairs send a DBKeyListDTO and PutPairs a
 * DBPairListDTO, each as the only element of the parameter array passed to God.Server.Send.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class ClientService : bralania.god.basal.Service
	{
		public ClientService()
		{

		}
		public static readonly int CONTROLLER_ID = 1002;
		/// <summary>
		/// The constants follow name order, not number: PutPairs is 100201, GetPairs 100202 and
		/// RemovePairs 100203.
		/// </summary>
		public static readonly int OPERATION_ID_GetPairs = 100202;
		public static readonly int OPERATION_ID_PutPairs = 100201;
		public static readonly int OPERATION_ID_RemovePairs = 100203;
		public void GetPairs(dto.DBKeyListDTO keys, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				keys
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetPairs, @params, callback);
		}
		public void PutPairs(dto.DBPairListDTO pairList, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				pairList
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_PutPairs, @params, callback);
		}
		public void RemovePairs(dto.DBKeyListDTO keys, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				keys
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_RemovePairs, @params, callback);
		}
	}
}
