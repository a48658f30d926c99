/// <summary>
/// 菜单项类型(MenuController 的按钮; MenuTypes 给出名字和操作)
/// </summary>
public enum MenuType {
    SECRET = 1,
}
