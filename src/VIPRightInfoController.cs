using UnityEngine;

using bralania.god.common;


public class VIPRightInfoController : MonoBehaviour {

    public GameObject infoLabel;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Each row shows one perk description with a shadow effect.
    /// </summary>
    public void UpdateByData(string desc)
    {
        GodUnityUtil.SetLabelText(infoLabel, desc, UILabel.Effect.Shadow);
    }
}
