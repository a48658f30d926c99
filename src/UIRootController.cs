/*
 * On start, sizes the NGUI root from the screen resolution and publishes the assigned panel
 * objects as God.UI for other code to reach.
 */
using UnityEngine;
using bralania.core;
using bralania.god.main;

public class UIRootController : MonoBehaviour
{
    //ui相关
    public GameObject uiPanel;
    public GameObject manorUIPanel;
    public GameObject battlePanel;
    public GameObject boxPanel;
    public GameObject guidePanel;
    public GameObject tipsPanel;
    public UIRoot uiRoot;

    /// <summary>
    /// The panel fields must be assigned in the Inspector before Start, since their current values
    /// are copied into the new GodUI.
    /// </summary>
    void Start()
    {
        //强制设置为竖屏
        uiRoot.manualHeight = GodScreenUtil.CountUIHeight(God.ResolutionW,God.ResolutionH);

        //UI载入
        God.UI = new GodUI()
        {
            UIPanel = uiPanel,
            ManorUIPanel = manorUIPanel,
            BattlePanel = battlePanel,
            BoxPanel = boxPanel,
            GuidePanel = guidePanel,
            TipsPanel = tipsPanel
        };
    }
}
