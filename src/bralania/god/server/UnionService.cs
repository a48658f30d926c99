/*
 * Wraps each union operation as a method that packs its arguments into an object array and sends
 * it through God.Server.Send. Every request pairs the shared CONTROLLER_ID with that operation's
 * own ID field. No method keeps state or waits for a reply. The optional callback, null by
 * default, is handed to Send along with the request.
 */
using System;

using bralania.god.basal;

namespace bralania.god.server
{
	/// <summary>
	/// Union service: state, applications, members and positions, dismissal, notice, building and
	/// feasts. The controller and operation IDs are not in the tree: the controller is 1066, the
	/// prefix of the union DTO contracts (10660100-10661100), and the operations are numbered
	/// 1066 * 100 + n in the order below (106601 GetUnion ... 106621 Feasting).
	/// </summary>
	public class UnionService : Service
	{
		
		/// <summary>
		/// Has nothing to set up, because every ID is static and each call goes straight to
		/// God.Server.
		/// </summary>
		public UnionService()
		{
		}
		
		/// <summary>
		/// Shared by every method below; each request pairs it with exactly one OPERATION_ID field.
		/// </summary>
		public static readonly int CONTROLLER_ID = 1066;
		
		/// <summary>
		/// These are static readonly rather than const, so the values are read at run time and are
		/// not copied into the code of callers.
		/// </summary>
		public static readonly int OPERATION_ID_GetUnion = 106601;
		
		///<summary>
		///获取玩家公会状态（所在公会、申请列表）
		///</summary>
		public void GetUnion(Action<GodResponse> callback = null)
		{
			// Operations that take no arguments send null rather than an empty array.
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetUnion, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Create = 106602;
		
		///<summary>
		///创建公会
		///</summary>
		///<param name="unionName">_公会名</param>
		///<param name="godActionID">_创建消耗的行为id</param>
		public void Create(string unionName, int godActionID, Action<GodResponse> callback = null)
		{
			// The array order follows the parameter order: the name first, then the action ID.
			// Swapping them would send the action ID in the name's place.
			object[] paramList = new object[]{unionName, godActionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Create, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Apply = 106603;
		
		///<summary>
		///申请加入公会
		///</summary>
		///<param name="unionID">_公会id</param>
		public void Apply(long unionID, Action<GodResponse> callback = null)
		{
			// The union ID is boxed into the array as a long (Int64), not as an int.
			object[] paramList = new object[]{unionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Apply, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_WithdrawApplication = 106604;
		
		///<summary>
		///撤回入会申请
		///</summary>
		///<param name="unionID">_公会id</param>
		public void WithdrawApplication(long unionID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{unionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_WithdrawApplication, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetApplicationList = 106605;
		
		///<summary>
		///查询入会申请列表
		///</summary>
		public void GetApplicationList(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetApplicationList, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Accept = 106606;
		
		///<summary>
		///同意入会申请
		///</summary>
		///<param name="playerID">_申请者id</param>
		public void Accept(long playerID, Action<GodResponse> callback = null)
		{
			// Takes the applicant's player ID rather than a union ID, unlike Apply and
			// WithdrawApplication.
			object[] paramList = new object[]{playerID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Accept, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_RejectApplication = 106607;
		
		///<summary>
		///拒绝入会申请
		///</summary>
		///<param name="playerID">_申请者id</param>
		public void RejectApplication(long playerID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{playerID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_RejectApplication, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetUnionMembers = 106608;
		
		///<summary>
		///查询公会成员列表
		///</summary>
		public void GetUnionMembers(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetUnionMembers, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Appoint = 106609;
		
		///<summary>
		///任命职位
		///</summary>
		///<param name="playerID">_成员id</param>
		///<param name="position">_职位id</param>
		public void Appoint(long playerID, int position, Action<GodResponse> callback = null)
		{
			// Sends two arguments in order: the member ID as a long, then the position ID as an
			// int.
			object[] paramList = new object[]{playerID, position};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Appoint, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Relieve = 106610;
		
		///<summary>
		///撤销任命
		///</summary>
		///<param name="playerID">_成员id</param>
		public void Relieve(long playerID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{playerID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Relieve, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Transfer = 106611;
		
		///<summary>
		///转让会长
		///</summary>
		///<param name="playerID">_成员id</param>
		public void Transfer(long playerID, Action<GodResponse> callback = null)
		{
			// Has the same single player-ID shape as Relieve and Kick; only the operation ID tells
			// these requests apart.
			object[] paramList = new object[]{playerID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Transfer, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Kick = 106612;
		
		///<summary>
		///踢出公会
		///</summary>
		///<param name="playerID">_成员id</param>
		public void Kick(long playerID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{playerID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Kick, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Quit = 106613;
		
		///<summary>
		///退出公会
		///</summary>
		public void Quit(Action<GodResponse> callback = null)
		{
			// Names no union, so the request carries no arguments.
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Quit, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Dismiss = 106614;
		
		///<summary>
		///解散公会
		///</summary>
		public void Dismiss(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			// Dismiss and CancelDismiss both send no arguments; which one runs depends only on the
			// operation ID.
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Dismiss, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_CancelDismiss = 106615;
		
		///<summary>
		///取消解散公会
		///</summary>
		public void CancelDismiss(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_CancelDismiss, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Announce = 106616;
		
		///<summary>
		///修改公会公告
		///</summary>
		///<param name="content">_公告内容</param>
		public void Announce(string content, Action<GodResponse> callback = null)
		{
			// The notice text is sent as given; no length or null check happens here.
			object[] paramList = new object[]{content};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Announce, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_BuildUnion = 106617;
		
		///<summary>
		///公会建设
		///</summary>
		///<param name="buildActionID">_建设行为id</param>
		public void BuildUnion(int buildActionID, Action<GodResponse> callback = null)
		{
			// The build action ID is sent as an int, unlike the long IDs used for members and
			// unions.
			object[] paramList = new object[]{buildActionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_BuildUnion, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetUnionRankInfo = 106618;
		
		///<summary>
		///按名字查询公会排名
		///</summary>
		///<param name="unionName">_公会名</param>
		public void GetUnionRankInfo(string unionName, Action<GodResponse> callback = null)
		{
			// Looks a union up by its name, so the only argument is a string rather than an ID.
			object[] paramList = new object[]{unionName};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetUnionRankInfo, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetUnionFeast = 106619;
		
		///<summary>
		///查询公会盛宴状态
		///</summary>
		public void GetUnionFeast(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			// The three feast calls carry no arguments; each one only selects its operation.
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetUnionFeast, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_HoldFeast = 106620;
		
		///<summary>
		///举办公会盛宴
		///</summary>
		public void HoldFeast(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_HoldFeast, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Feasting = 106621;
		
		///<summary>
		///领取公会盛宴奖励
		///</summary>
		public void Feasting(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			// Same empty shape as GetUnionFeast and HoldFeast, with its own operation ID.
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Feasting, paramList, callback);
		}
		
	}
}
