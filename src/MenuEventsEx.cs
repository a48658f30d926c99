using bralania.core;

/// <summary>
/// 菜单事件
/// </summary>
public class MenuEvents {
    private MenuEvents() {}

    public readonly Event<MenuEventArgs, object> OnClickMenu = new Event<MenuEventArgs, object>("OnClickMenu");

    public static readonly MenuEvents INS = new MenuEvents();
}

public static class MenuEventsEx {
    /// <summary>
    /// The context argument is not used; the single MenuEvents.INS is always returned.
    /// </summary>
    public static MenuEvents GetMenuEvents(this AppContext context) {
        return MenuEvents.INS;
    }
}
