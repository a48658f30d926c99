/*
 * Shows an award's quantity as white shadowed text on coinLabel; a null award leaves the label
 * unchanged.
 */
using bralania.god.common;
using UnityEngine;
using bralania.god.basal;

class ExpeditionAwardTipController : UnityEngine.MonoBehaviour
{
    public GameObject coinLabel;

    public void SetData(Award award)
    {
        if (award != null)
        {
            GodUnityUtil.SetLabelText(coinLabel, award.Num.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
        }
    }
}
