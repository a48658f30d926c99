/*
 * String tag for showing the battle stage; its value equals the constant's name.
 */
namespace bralania.god.battlestage
{
    public static class StageMainCameraTag
    {
        public const string SHOW_BATTLE_STAGE = "SHOW_BATTLE_STAGE";
    }
}
