namespace bralania.god.basal
{
	/// <summary>
	/// 文本内容类型: the server's code for a chat notice or mail template (cast from the DTOs'
	/// contentType). Only UNION_APPLYER is named by the code.
	/// </summary>
	public enum TextContentType
	{
		UNION_APPLYER = 1,
	}
}
