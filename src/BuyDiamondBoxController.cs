/*
 * Confirm box offering a recharge. Confirm opens the VIP view on its charge page and then closes
 * the box; cancel only closes it. Both play their button sound first.
 */
using UnityEngine;
using bralania.god.player;

public class BuyDiamondBoxController : MonoBehaviour
{

    public BuyDiamondBoxController()
    {
    }

    public void SureBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
        DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }

    public void CancelBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_RETURN);
        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }
}
