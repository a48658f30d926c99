/*
 * Writes an old and a new string into two labels, both with a shadow effect.
 */
using bralania.god.common;


using UnityEngine;

public class UpgradeStarAbilityItemController : MonoBehaviour
{
    public GameObject oldLabel;
    public GameObject newLabel;

    public void UpdateByData(string oldStr, string newStr)
    {
        GodUnityUtil.SetLabelText(oldLabel, oldStr, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(newLabel, newStr, UILabel.Effect.Shadow);
    }
}
