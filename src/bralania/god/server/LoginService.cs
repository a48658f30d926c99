/*
 * Client stubs for controller 1000 covering login, reconnect and a test operation. Each builds an
 * argument array in parameter order and forwards it, with its operation ID and callback, to
 * God.Server.Send.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class LoginService : Service
	{
		
		public LoginService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1000;
		
		
		
		
		public static readonly int OPERATION_ID_Login = 100001;
		
		///<summary>
		///登陆游戏
		///</summary>
		///<param name="account">_玩家登录账号</param>
		///<param name="key">_校验码</param>
		///<param name="antiAddiction">_防沉迷是否成年  0成年   1未成年</param>
		///<param name="ticket">_票据</param>
		public void Login(string account, string key, int antiAddiction, string ticket, Action<GodResponse> callback)
		{
			// Send receives the four values in this order, with antiAddiction as a boxed int, so
			// reordering the parameters changes the request.
			object[] paramList = new object[]{account, key, antiAddiction, ticket};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Login, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Relogin = 100002;
		
		///<summary>
		///重连
		///</summary>
		///<param name="account">_玩家登录账号</param>
		///<param name="key">_与服务器的连接密匙</param>
		///<param name="antiAddiction">_防沉迷是否成年  0成年   1未成年</param>
		///<param name="ticket">_票据</param>
		public void Relogin(string account, string key, int antiAddiction, string ticket, Action<GodResponse> callback)
		{
			// Uses the same four-element layout as Login; only the operation ID, 100002 rather
			// than 100001, tells the two requests apart.
			object[] paramList = new object[]{account, key, antiAddiction, ticket};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Relogin, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Test = 100003;
		
		///<summary>
		///压力测试
		///</summary>
		public void Test(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Test, paramList, callback);
		}
		
	}
}
