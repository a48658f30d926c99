namespace bralania.god.campaign
{
    /// <summary>
    /// How the manor's UI stays while a view is open; a view carries it as its MANOR_UI_MODE
    /// attribute.
    /// </summary>
    public enum ManorUIMode
    {
        MENU = 1,
    }
}
