/// <summary>
/// Chat channel; ChannelDTO.typeID is cast to it and GetChannel sends it as the channel ID.
/// UNION_WAR is the ID UnionWarChatController requests (105305); the others precede it. UNION is
/// the channel of the chat panel's union tab (ChatController.societyBtn).
/// </summary>
public enum ChatChannelType
{
    UNION = 105302,
    PERSON = 105303,
    NOTICE = 105304,
    UNION_WAR = 105305,
}
