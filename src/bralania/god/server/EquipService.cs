/*
 * PutOn packs the fighter ID and the EquipWearDTO, in that order, into an array and posts it as
 * operation 103801 of controller 1038.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class EquipService : bralania.god.basal.Service
	{
		public EquipService()
		{

		}
		public static readonly int CONTROLLER_ID = 1038;
		public static readonly int OPERATION_ID_PutOn = 103801;
		public void PutOn(long fighterID, dto.EquipWearDTO equipWearDTO, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				fighterID,
				equipWearDTO
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_PutOn, @params, callback);
		}
	}
}
