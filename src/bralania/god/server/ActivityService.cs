/*
 * Posts operation 109701 to controller 1097 with a null parameter array; the callback defaults to
 * null, so callers may leave it out.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class ActivityService : bralania.god.basal.Service
	{
		public ActivityService()
		{

		}
		public static readonly int CONTROLLER_ID = 1097;
		public static readonly int OPERATION_ID_GetActivitySwitches = 109701;
		public void GetActivitySwitches(Action<GodResponse> callback = null)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetActivitySwitches, @params, callback);
		}
	}
}
