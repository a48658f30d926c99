/*
 * Client stubs for controller 1064 that list mail, read it and claim its attachments. Each method
 * forwards its mail id, or a null list when it takes none, to God.Server.Send with its own
 * operation ID.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class MailService : Service
	{
		
		public MailService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1064;
		
		
		
		
		public static readonly int OPERATION_ID_GainAllAppendix = 106404;
		
		///<summary>
		///领取所有邮件资源
		///</summary>
		public void GainAllAppendix(Action<GodResponse> callback = null)
		{
			// Claims across all mail, so no mail id is sent; the null default lets callers omit
			// the callback.
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GainAllAppendix, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GainAppendix = 106403;
		
		///<summary>
		///领取邮件资源
		///</summary>
		///<param name="mailID">_邮件id</param>
		public void GainAppendix(long mailID, Action<GodResponse> callback)
		{
			// mailID is boxed as a long. GainAppendix and ReadMail send the same one-element shape
			// and differ only by operation ID.
			object[] paramList = new object[]{mailID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GainAppendix, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetMailList = 106401;
		
		///<summary>
		///查询玩家邮件列表
		///</summary>
		public void GetMailList(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetMailList, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_ReadMail = 106402;
		
		///<summary>
		///读取邮件
		///</summary>
		///<param name="mailID">_邮件id</param>
		public void ReadMail(long mailID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{mailID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_ReadMail, paramList, callback);
		}
		
	}
}
