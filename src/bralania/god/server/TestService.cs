/*
 * Stubs for controller 1 with two argument-free operations, 100 and 101. Each sends a null
 * argument list and the caller's callback to God.Server.Send, and ServiceImporter does not
 * register this class.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class TestService : Service
	{
		
		public TestService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1;
		
		
		
		
		public static readonly int OPERATION_ID_GoodsList = 100;
		
		
		public void GoodsList(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GoodsList, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Test2 = 101;
		
		
		public void Test2(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Test2, paramList, callback);
		}
		
	}
}
