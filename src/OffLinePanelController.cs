using UnityEngine;

/// <summary>
/// The offline panel's button: the game starts again from the login.
/// </summary>
public class OffLinePanelController : MonoBehaviour
{
    public void OnRestartBtnClick()
    {
        God.ReStartGame();
    }
}
