namespace bralania.god.basal
{
	/// <summary>
	/// 说话者类型(聊天消息的 speakerType)
	/// </summary>
	public enum ChatSpeakerType
	{
		SYSTEM,
		NOTICE,
	}
}
