/*
 * Shows the union build panel: union level, current and maximum build exp, and one item per build
 * model. While enabled, it listens for union info changes, which set UnionOwner and mark the panel
 * dirty, and for build tips raised by the items. Each redraw records the player's contribution in
 * OldAddContribution. After a successful build, OnBuildHandler subtracts that snapshot from the
 * new value to report the gain, then marks the panel dirty so the snapshot is taken again.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.core;
using bralania.god.union;
using bralania.god.common;
using bralania.god.basal;

class UnionBuildInfoPanelController : MonoBehaviour
{

    public GameObject unionLevel;
    public GameObject upgradeLabel;
    public GameObject buildLabel;
    public GameObject buildGrid;
    public GameObject buildItem;
    public GameObject descLabel;


    List<GameObject> itemList;

    UnionOwner unionOwner;
	bool isChanged;
    UIGrid buildUIGrid;
    /// <summary>
    /// The subscriptions are paired with OnDisable, so the panel reacts only while it is active.
    /// </summary>
    void OnEnable()
    {
        UnionEventsEx.GetUnionEvents(God.Context).onChangedUnionInfoDomain.Add(RefreshUnionBuildHandler);
        UnionEventsEx.GetUnionEvents(God.Context).onBuildTip.Add(OnBuildHandler);
    }

    void OnDisable()
    {
        UnionEventsEx.GetUnionEvents(God.Context).onChangedUnionInfoDomain.Remove(RefreshUnionBuildHandler);
        UnionEventsEx.GetUnionEvents(God.Context).onBuildTip.Remove(OnBuildHandler);
    }

    void OnBuildHandler(EventInfo<System.EventArgs, System.Object> info)
    {
        // The sender is the item's GameObject, because UnionBuildItemController triggers
        // onBuildTip with this.gameObject.
        UnionBuildModel buildModel = ((GameObject)info.Sender).GetComponent<UnionBuildItemController>().UnionBuildModel;
        string typeName = buildModel.Name;
        int addBuild = buildModel.AddBuild;
        // The gain is measured against the last redraw. For example, a snapshot of 120 and a
        // current value of 150 reports 30 contribution.
        long addContribution = UnionOwner.GetSelfContributionValue() - OldAddContribution;
        string str = string.Format("成功进行{0}，获得{1}公会建设 {2}个人贡献",typeName,addBuild,addContribution);
        MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(str));

        isChanged = true;
    }
    void RefreshUnionBuildHandler(EventInfo<System.EventArgs, System.Object> info)
    {
        // The setter marks the panel dirty even when the same owner object is assigned again, so
        // every info change leads to a full redraw.
        UnionOwner = God.GetDomain<UnionOwner>();

    }
    void Start()
    {
        buildUIGrid = buildGrid.GetComponent<UIGrid>();
        descLabel.SetLabelText("每天只能选择一种模式进行建设", GodColor.YELLOW, UILabel.Effect.Shadow);
    }


	void Update () 
    {
	    if(isChanged)
        {
            isChanged = false;
            // The baseline is retaken at every redraw, so the next build tip reports only what was
            // gained since this point.
            OldAddContribution = UnionOwner.GetSelfContributionValue();
            unionLevel.SetLabelText(UnionOwner.Level + "级", GodColor.YELLOW, UILabel.Effect.Shadow);
            buildLabel.SetLabelText(UnionOwner.BuildExp.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
            upgradeLabel.SetLabelText(UnionOwner.MaxBuildExp.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);

            List<UnionBuildModel> unionBuildModelList = UnionOwner.GetUnionBuildModelList();
            // The number of rows shown follows the number of build models.
            itemList = GodUnityUtil.GetShowGameObjectList(buildItem, unionBuildModelList.Count, itemList, buildGrid,false);
            buildUIGrid.Reposition();
            for (int i = 0; i < unionBuildModelList.Count; i++)
            {
                itemList[i].GetComponent<UnionBuildItemController>().UnionBuildModel = unionBuildModelList[i];
            }
        }
	}

    long OldAddContribution { get; set; }

    public UnionOwner UnionOwner
    {
        get
        {
            return unionOwner;
        }
        set
        {
            unionOwner = value;
            isChanged = true;
        }
    }


    /// <summary>
    /// 获得资源的数值
    /// </summary>
    int GetResourcesNum(ResourcesType type)
    {
        return DomainUtil.ResourceOwner.GetResourceByType(type).Number;
    }
}
