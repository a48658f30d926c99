/*
 * Holds the chat events as four static Event objects, plus the argument types sent with them. The
 * extension getters ignore their receiver, so every caller reaches the same shared event instance
 * whatever context or ChatEvents it passes. GetChatEvents likewise always returns ChatEvents.INS.
 * The argument classes each have a private constructor, a static Create and private setters, so
 * their values are fixed once built.
 */
using System.Collections.Generic;
using bralania.core;

internal static class ChatEventsEx{

    /// <summary>
    /// Created once during static initialization and shared by every caller.
    /// </summary>
    private static Event<ChatEventArgs, object> OnChannelChange = new Event<ChatEventArgs, object>("ChannelChange");
    private static Event<SecretChatEventArgs, object> OnSpeakToSomeone = new Event<SecretChatEventArgs, object>("SpeakToSomeone");
    private static Event<System.EventArgs, object> OnHideSecretMenu = new Event<System.EventArgs, object>("OnHideSecretMenu");
    private static Event<ChatOperationEventArgs, object> OnChatOperation = new Event<ChatOperationEventArgs, object>("OnChatOperation");

    public static ChatEvents GetChatEvents(this AppContext context)
    {
        return ChatEvents.INS;
    }

    public static Event<ChatEventArgs, object> GetOnChannelChange(this ChatEvents self)
    {
        return OnChannelChange;
    }

    public static Event<SecretChatEventArgs, object> GetOnSpeakToSomeone(this ChatEvents self)
    {
        return OnSpeakToSomeone;
    }

    public static Event<System.EventArgs, object> GetOnHideSecretMenu(this ChatEvents self)
    {
        return OnHideSecretMenu;
    }

    public static Event<ChatOperationEventArgs, object> GetOnChatOperation(this ChatEvents self)
    {
        return OnChatOperation;
    }
}

internal class ChatEventArgs
{
    private ChatEventArgs(ChatChannelType type)
    {
        ChatChannelType = type;
    }
    public static ChatEventArgs Create(ChatChannelType type)
    {
        return new ChatEventArgs(type);
    }

    public ChatChannelType ChatChannelType { get; private set; }
}

internal class OpenChatEventArgs
{
    private OpenChatEventArgs(ChatChannelType type, string speakToName)
    {
        ChatChannelType = type;
        SpeakToName = speakToName;
    }
    public static OpenChatEventArgs Create(ChatChannelType type, string speakToName)
    {
        return new OpenChatEventArgs(type, speakToName);
    }

    public ChatChannelType ChatChannelType { get; private set; }
    public string SpeakToName { get; private set; }
}

internal class SecretChatEventArgs
{
    private SecretChatEventArgs(string name)
    {
        SpeakToName = name;
    }
    public static SecretChatEventArgs Create(string name)
    {
        return new SecretChatEventArgs(name);
    }

    public string SpeakToName { get; private set; }
}

internal class ChatOperationEventArgs
{
    private ChatOperationEventArgs(List<string> paramList)
    {
        // The first string names the operation and is removed; the rest become ParamList. For
        // three strings, the first is parsed to TextOperationType and ParamList keeps the other
        // two. An empty list makes paramList[0] throw.
        OperationType = Enums.ToEnum<TextOperationType>(paramList[0]);
        paramList.RemoveAt(0);
        ParamList = paramList;
    }
    public static ChatOperationEventArgs Create(List<string> paramList)
    {
        // GetRange copies the list, so the RemoveAt in the constructor leaves the caller's list
        // intact.
        return new ChatOperationEventArgs(paramList.GetRange(0, paramList.Count));
    }
    public TextOperationType OperationType { get; private set; }
    public List<string> ParamList { get; private set; }
}
