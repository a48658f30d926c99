using UnityEngine;
using bralania.god.main;

/// <summary>
/// 登录入口, the first code of the scene. Starts the game context, then adds the auth controller
/// of the current channel and hands it the login screen's objects.
/// </summary>
public class AuthEntry : MonoBehaviour {

    public GameObject currEntryContainer;
    public GameObject entryBtn;
    public GameObject entryListContainer;
    public GameObject loginStateContainer;
    public UILabel loginStateLabel;
    public GameObject gameLoader;

    void Awake() {
        GameInitiator.Init(() => {
            // The channel is known only once SystemConfig has run.
            AuthController authController = God.ChannelType.AddAuthController(gameObject);
            authController.StartAuth(new AuthSundryData(currEntryContainer, entryBtn, entryListContainer, loginStateContainer, loginStateLabel), gameLoader);
        });
    }
}
