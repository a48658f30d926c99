/*
 * Writes a given string into its info label with a shadow effect; the parameterless Update does
 * nothing.
 */
using UnityEngine;
using bralania.god.common;

public class WordMsgBoxController : MonoBehaviour
{
    public GameObject infoLabel;

    void Update()
    {
    }

    public void Update(string info) {
        GodUnityUtil.SetLabelText(infoLabel, info , UILabel.Effect.Shadow);
    }
}
