using System.Collections.Generic;

public static class MenuTypes {

    private static Dictionary<MenuType, ED1<string>> menuTypeNameMap = new Dictionary<MenuType, ED1<string>>()
    {
        {MenuType.SECRET, ED1<string>.N("发起私聊")},
    };

    public static string GetName(MenuType type) {
        return menuTypeNameMap[type].V1;
    }

    /// <summary>
    /// Acts on the player named playerName: SECRET starts a private chat with them.
    /// </summary>
    public static void DoOperation(MenuType type, string playerName) {
        switch (type) {
            case MenuType.SECRET:
                ChatEventsEx.GetOnSpeakToSomeone(ChatEventsEx.GetChatEvents(God.Context)).Trigger(null, SecretChatEventArgs.Create(playerName));
                break;
        }
    }
}
