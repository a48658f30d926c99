/*
 * Confirm box for buying a resource or reporting a reached daily limit. Three UpdateData overloads
 * fill the message and the confirm button's text. SureBtnClickHandler later reads that button text
 * back to choose between opening the VIP view and buying one unit. Only the Resource overload sets
 * the cached resource used by the buy branch.
 */
using UnityEngine;
using System.Text;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.server;
using bralania.god.player;

public class BuyResBoxController : MonoBehaviour
{
    public GameObject infoLabel;
    public GameObject sureBtnLabel;

    /// <summary>
    /// Cached only by UpdateData(Resource); the other overloads leave it as it was.
    /// </summary>
    private Resource res;

    void Start()
    {
    }

    /// <summary>
    /// Shows a reset-limit message with the used and total counts in red. The button is set to the
    /// VIP-view text, so confirming opens the VIP view.
    /// </summary>
    public void UpdateData(int curr, int total)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(GodUnityUtil.GetAndSetColorStr("（今天已重置" + curr + "/" + total + "次）\n", GodColor.RED));
        sb.Append("您今天重置次数已达上限\n");
        sb.Append("提高VIP等级可获得更多的重置次数");

        sureBtnLabel.SetLabelText("查看特权");
        infoLabel.SetLabelText(sb.ToString());
    }

    /// <summary>
    /// Shows a caller-supplied message. The button gets the VIP-view text, so confirming opens the
    /// VIP view and never buys.
    /// </summary>
    public void UpdateData(string str)
    {
        sureBtnLabel.SetLabelText("查看特权");
        infoLabel.SetLabelText(str);
    }

    public void UpdateData(Resource res)
    {
        this.res = res;

        StringBuilder sb = new StringBuilder();
        // Purchases remain while BuyTime is below BuyMaxTime. For example, 2 of 5 used shows the
        // cost offer, while 5 of 5 shows the limit message.
        if (res.BuyTime < res.BuyMaxTime)
        {
            DemandResult dr = res.GetBuyCost();
            sb.Append("花费");
            sb.Append(dr.GetExpectValue());
            sb.Append(dr.GetName());
            sb.Append("，购买");
            sb.Append(res.GetBaseBuyNum());
            sb.Append(ResourcesTypes.GetDesc(res.GetResType()));
            sb.Append("，\n是否确认购买？");
            int b = res.BuyTime;
            int c = res.BuyMaxTime;
            GodColor gc = GodColor.GREEN;
            if (b >= c)
            {
                gc = GodColor.RED;
            }
            sb.Append(GodUnityUtil.GetAndSetColorStr("\n（今天已购买", gc));
            sb.Append(GodUnityUtil.GetAndSetColorStr(b.ToString(), gc));
            sb.Append(GodUnityUtil.GetAndSetColorStr("/", gc));
            sb.Append(GodUnityUtil.GetAndSetColorStr(c.ToString(), gc));
            sb.Append(GodUnityUtil.GetAndSetColorStr("次）", gc));

            // The button text chosen here decides what SureBtnClickHandler does.
            sureBtnLabel.SetLabelText("确 定");
        }
        else
        {
            sb.Append(GodUnityUtil.GetAndSetColorStr("（今天已购买" + res.BuyTime + "/" + res.BuyMaxTime + "次）\n", GodColor.RED));
            sb.Append("您今天购买的次数已达上限\n");
            sb.Append("提高VIP等级可获得更多的购买次数");

            sureBtnLabel.SetLabelText("查看特权");
        }

        infoLabel.SetLabelText(sb.ToString());
    }

    public void SureBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
        // The branch is chosen by comparing the button label's current text with the VIP-view text
        // set by UpdateData.
        if (sureBtnLabel.GetComponent<UILabel>().text == "查看特权")
        {
            DomainUtil.VIPOwner.OpenVIPView(VIPViewType.VIP);
        }
        else
        {
            God.GetService<ResourcesService>().BuyResource(Enums.GetName(res.GetResType()), 1);
        }

        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }

    public void CancelBtnClickHandler()
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_RETURN);
        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }
}
