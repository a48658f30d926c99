/*
 * Confirm box for buying a resource such as energy. UpdateData caches the resource and writes a
 * message with the cost, the amount and today's purchase count. Confirm sends a buy request for
 * one unit of that resource and closes the box.
 */
using UnityEngine;
using System.Text;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.server;

public class BuyEnergyBoxController : MonoBehaviour
{
    public GameObject infoLabel;

    /// <summary>
    /// Set by UpdateData; SureBtnClickHandler relies on it, so UpdateData must run before the
    /// confirm button is used.
    /// </summary>
    private Resource res;

    public BuyEnergyBoxController()
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void UpdateData(Resource res)
    {
        this.res = res;
        DemandResult dr = res.GetBuyCost();
        StringBuilder sb = new StringBuilder();
        sb.Append("花费");
        sb.Append(dr.GetExpectValue());
        sb.Append(dr.GetName());
        sb.Append("，购买");
        sb.Append(res.GetBaseBuyNum());
        sb.Append(ResourcesTypes.GetDesc(res.GetResType()));
        sb.Append("，\n是否确认购买？");
        // Only the purchases already made today are shown, in green, with no maximum.
        sb.Append(GodUnityUtil.GetAndSetColorStr("\n（今天已购买", GodColor.GREEN));
        sb.Append(GodUnityUtil.GetAndSetColorStr(res.BuyTime.ToString(), GodColor.GREEN));
        sb.Append(GodUnityUtil.GetAndSetColorStr("次）", GodColor.GREEN));
        infoLabel.SetLabelText(sb.ToString());
    }

    public void SureBtnClickHandler()
    {
        // Buys one unit of the cached resource's type, named through Enums.GetName, then asks the
        // confirm box to close.
        God.GetService<ResourcesService>().BuyResource(Enums.GetName(res.GetResType()), 1);
        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }

    public void CancelBtnClickHandler()
    {
        MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new System.EventArgs());
    }
}
