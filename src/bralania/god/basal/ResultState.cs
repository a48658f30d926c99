namespace bralania.god.basal
{
	/// <summary>
	/// SUCCEED is 0, so a default ResultState reads as success.
	/// </summary>
	public enum ResultState
	{
        /// <summary>
        /// 服务器通知请求成功
        /// </summary>
        SUCCEED = 0,
        /// <summary>
        /// 请求失败
        /// </summary>
        FAULT = 1,
	
	}
}
