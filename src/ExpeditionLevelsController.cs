/*
 * Chooses between two forms of a level marker: normal levels show normalBtn and all others show
 * bg. Assigning ExpeditionLevelsInfo flags a redraw. On the next Update the one active child gets
 * the same info through its own state controller, which renders a frame after that.
 */
using UnityEngine;
using bralania.god.expedition;

class ExpeditionLevelsController : MonoBehaviour
{
    public GameObject bg;
    public GameObject normalBtn;
    private ExpeditionLevelInfo expeditionLevelsInfo;
    private bool isChanged;
    private ExpeditionLevelStateController bgController;
    private ExpeditionLevelStateController normalBtnController;
    void Start()
    {
        bgController = bg.GetComponent<ExpeditionLevelStateController>();
        normalBtnController = normalBtn.GetComponent<ExpeditionLevelStateController>();
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;

            bg.SetActive(!ExpeditionLevelsInfo.IsNormal());
            normalBtn.SetActive(ExpeditionLevelsInfo.IsNormal());
            // activeSelf reflects the SetActive calls just above, so exactly one child receives
            // the info.
            if (bg.activeSelf)
            {
                bgController.ExpeditionLevelsInfo = ExpeditionLevelsInfo;
            }
            if (normalBtn.activeSelf)
            {
                normalBtnController.ExpeditionLevelsInfo = ExpeditionLevelsInfo;
            }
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
