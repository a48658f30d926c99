/*
 * Shows the energy tips: server time, the time to the next point and to full energy, the recovery
 * interval and today's purchase count. The text is rebuilt every frame, so the times count down
 * live.
 */
using UnityEngine;
using System.Text;
using bralania.god.basal;
using bralania.god.common;

public class EnergyTipsBoxController : MonoBehaviour
{
    public GameObject tipsLabel;

    private Resource res;

    void Start()
    {
        // The energy resource is looked up once; Update reads its changing values each frame.
        res = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.ENERGY);
    }

    void Update()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("当前时间：");
        sb.Append(GodClock.GetServerDateTime().ToString("HH:mm:ss"));
        sb.Append("\n");
        sb.Append("下点体力恢复：");
        sb.Append(CommonUtil.GetTimeTextByFormat_1(res.GetRecoverTime()));
        sb.Append("\n");
        sb.Append("全部体力恢复：");
        sb.Append(CommonUtil.GetTimeTextByFormat_1(res.GetTotalRecoverTime()));
        sb.Append("\n");
        sb.Append("恢复体力间隔：");
        // RecoverPoint is divided by 1000 and then 60 and shown as minutes. With integer division,
        // 360000 gives 6 and 390000 also gives 6.
        sb.Append((res.RecoverPoint/1000/60).ToString());
        sb.Append("分钟");
        sb.Append("\n");
        sb.Append("已买体力次数：");
        sb.Append(res.BuyTime);
        sb.Append("/");
        sb.Append(res.BuyMaxTime);
        tipsLabel.SetLabelText(sb.ToString());
    }
}
