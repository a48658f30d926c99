/*
 * Holds a string tag whose value is the same as its constant name.
 */
namespace bralania.god.main
{
    public static class MainMainCameraTag
    {
        public const string SHOW_PANEL_VIEW = "SHOW_PANEL_VIEW";
    }
}
