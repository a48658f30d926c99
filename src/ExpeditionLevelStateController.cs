/*
 * Renders one level marker: a background sprite named after the level state in lower case, and a
 * "floor N" label drawn grey for locked levels and white otherwise. Assigning ExpeditionLevelsInfo
 * only sets a flag, and Update renders once on the next frame.
 */
using UnityEngine;
using bralania.god.expedition;
using System;
using Object = UnityEngine.Object;
using bralania.god.common;
using bralania.god.basal;

class ExpeditionLevelStateController : MonoBehaviour
{
    public GameObject bg;
    public GameObject label;
    private ExpeditionLevelInfo expeditionLevelsInfo;
    private bool isChanged;
    private UISprite bgUISprite;

    void Start()
    {
        // bg is optional; without it only the label is updated.
        if (bg != null)
        {
            bgUISprite = bg.GetComponent<UISprite>();
        }
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            if (bg != null)
            {
                bgUISprite.spriteName = Enums.GetName(expeditionLevelsInfo.State).ToLower();
            }
            GodColor color = GodColor.WHITE;
            if (expeditionLevelsInfo.IsLock())
            {
                color = GodColor.GREY;
            }
            GodUnityUtil.SetLabelText(label, "第 " + expeditionLevelsInfo.Node + " 层", color, UILabel.Effect.Shadow);
        }
    }

    public ExpeditionLevelInfo ExpeditionLevelsInfo
    {
        get { return expeditionLevelsInfo; }
        set
        {
            expeditionLevelsInfo = value;
            isChanged = true;
        }
    }
}
