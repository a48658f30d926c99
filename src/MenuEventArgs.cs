/// <summary>
/// 点击菜单项事件参数
/// </summary>
public class MenuEventArgs {
    /// <summary>
    /// Private, so instances are made only through Create.
    /// </summary>
    private MenuEventArgs(MenuType type) {
        MenuType = type;
    }

    public static MenuEventArgs Create(MenuType type) {
        return new MenuEventArgs(type);
    }

    /// <summary>
    /// The tapped menu item's type, set once at creation.
    /// </summary>
    public MenuType MenuType { get; private set; }
}
