using UnityEngine;

/// <summary>
/// The reconnect panel's button: asks the waiting reconnect (MainEventHandler.DoReconnect) to try
/// again.
/// </summary>
public class ReconnectPanelController : MonoBehaviour
{
    public void OnReconnectBtnClick()
    {
        MainEventsEx.GetMainEvents(God.Context).onRequestReconnect.Trigger(this, null);
    }
}
