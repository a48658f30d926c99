/*
 * Runs the redeem-code panel. Each enable resets the label to its prompt and binds the buttons.
 * The gain button trims the label text and sends it through PlayerService.UseGifCard, unless it is
 * empty or still the prompt, in which case a tip asks for a code.
 */
using UnityEngine;
using bralania.god.main;
using bralania.god.common;
using bralania.god.server;


class PlayerGilfExchangePanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject inputLabel;
    public GameObject gainBtn;
    private string InputStr { set; get; }
    /// <summary>
    /// Cached in Start; its text is read directly when a code is submitted.
    /// </summary>
    private UILabel uiLabel;
    void Start()
    {
        uiLabel = inputLabel.GetComponent<UILabel>();
    }

    void OnEnable()
    {
        InputStr = string.Empty;
        inputLabel.SetLabelText("请输入兑换码", UILabel.Effect.Shadow);
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        UIEventListener.Get(gainBtn).onClick = OnClickGainBtnHandler;
    }
    void OnClickGainBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        InputStr = uiLabel.text.Trim();
        // The trimmed text is written back before the prompt check, so stray spaces vanish from
        // the display too.
        inputLabel.SetLabelText(InputStr, UILabel.Effect.Shadow);
        // The prompt text still on the label counts as no entry.
        if(InputStr == "请输入兑换码")
        {
            InputStr = string.Empty;
        }

        if(InputStr != string.Empty)
        {
            // No callback is passed; on success PlayerSOHandler's UseGifCard listener shows the
            // awarded goods.
            God.GetService<PlayerService>().UseGifCard(InputStr);
        }else{
            God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("请输入兑换码", 1.5f));
        }
    }

    void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
        God.ViewManager.CloseView(ViewKeys.PLAYER_GILF_EXCHANGE_VIEW);
    }
}
