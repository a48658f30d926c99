/*
 * Generic confirm box. UpdateData sets the message, the button text (default "确 定") and optional
 * confirm and close callbacks. Each button plays its sound, runs its callback if one was given,
 * and then asks the confirm box to close.
 */
using UnityEngine;
using bralania.god.common;

public class DefaultBoxController : MonoBehaviour
{
    public GameObject infoLabel;
    public GameObject btnLabel;

    private System.Action sureHandler;
    private System.Action closeHandler;

    void Start()
    {
    }

    /// <summary>
    /// Both callbacks are replaced on every call, so a callback from an earlier use never carries
    /// over.
    /// </summary>
    public void UpdateData(string content, System.Action sureHandler, string btnInfo="确 定", System.Action closeHandler = null)
    {
        infoLabel.SetLabelText(content);
        btnLabel.SetLabelText(btnInfo);
        this.sureHandler = sureHandler;
        this.closeHandler = closeHandler;
    }

    public void SureBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
        if (sureHandler != null)
        {
            // The callback runs before the close request is triggered.
            sureHandler();
        }
        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }

    public void CloseBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_RETURN);

        if (closeHandler != null)
        {
            closeHandler();
        }
        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }

}
