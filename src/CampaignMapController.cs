/*
 * Drives a campaign chapter map: a horizontal swipe raises a page-move event toward the previous
 * or next chapter, and SetData builds and refreshes the level nodes for a chapter. Node objects
 * are cloned once from a hidden template and then reused. Each refresh first hides every node and
 * turns off its collider, then reveals and wires up the nodes that get level info. A lock-map
 * event sets a static flag that gates node clicks and turns dragging off, and a reset event turns
 * dragging back on. Both handlers are added in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.core;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main; 

class CampaignMapController : MonoBehaviour
{
	/// <summary>
	/// Node objects in layout order, filled on the first SetData call and reused afterwards; index
	/// i matches the i-th levels model of the chapter passed on that first call.
	/// </summary>
	private List<GameObject> nodeList;
    private bool canDrag = true;
    /// <summary>
    /// Static, so a lock raised through any instance blocks node clicks on every instance until a
    /// later event clears it.
    /// </summary>
    private static bool isLock = false;
	void Start() {
        UIEventListener.Get(gameObject).onPress = OnPressHandler;
	}

    /// <summary>
    /// Handles only the release, using the touch's total drag. A drag of 10 or more to the right
    /// asks for the previous chapter, and 10 or more to the left asks for the next; a drag of 6
    /// does nothing. No event is sent when the owner has no chapter in that direction, or while a
    /// lock has turned dragging off.
    /// </summary>
    void OnPressHandler(GameObject obj, bool isPress)
    {
        if (!isPress)
        {
            if (canDrag)
            {
                if (UICamera.currentTouch.totalDelta.x >= 10)
                {
                    if (Owner.HasPrevChapter())
                        CampaignEventsEx.GetCampaignEvents(God.Context).onMovePage.Trigger(this, CampaginPageEventArgs.Create(0, PageType.PREV));
                }
                else if (UICamera.currentTouch.totalDelta.x <= -10)
                {
                    if (Owner.HasNextChapter())
                        CampaignEventsEx.GetCampaignEvents(God.Context).onMovePage.Trigger(this, CampaginPageEventArgs.Create(0, PageType.NEXT));
                }
            }
        }
    }

    private CampaignOwner Owner
    {
        get { return DomainUtil.CampaignOwner; }
    }

    void OnEnable()
    {
        CampaignEventsEx.GetCampaignEvents(God.Context).onLockMapClick.Add(OnLockMapClickHandler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onResetPageBtnState.Add(OnResetPageBtnState);
    }

    void OnDisable()
    {
        CampaignEventsEx.GetCampaignEvents(God.Context).onLockMapClick.Remove(OnLockMapClickHandler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onResetPageBtnState.Remove(OnResetPageBtnState);
    }

    void OnResetPageBtnState(EventInfo<System.EventArgs, object> info)
    {
        // This is the only place canDrag becomes true again, because an unlock through the lock
        // event leaves it false.
        canDrag = true;
    }

    void OnLockMapClickHandler(EventInfo<LockMapClickArgs, object> info)
    {
        isLock = info.Args.IsLock;
        if (isLock)
        {
            canDrag = false;
        }
    }
	
	/// <summary>
	/// 设置数据
	/// </summary>
	public void SetData(int chapter) {
        // First call only: creates a container and a hidden template, then clones one node per
        // normal-campaign model and places it at the model's position. Later calls reuse these
        // nodes, whatever chapter is passed.
        if (nodeList == null)
        {
            GameObject nodeContainer = GodUnityUtil.CreateGameObject("nodeContainer");
            GodUnityUtil.AddChildAndReset(nodeContainer, gameObject);

            GameObject nodeTemplet = GodUnityUtil.CreateGameObject<UISprite, BoxCollider, CampaignNodeController>("node");
            nodeTemplet.SetActive(false);
            nodeTemplet.layer = LayerMask.NameToLayer("UI");
            GodUnityUtil.AddChildAndReset(nodeTemplet, nodeContainer);
			
			List<CampaignLevelsModel> modelList = Owner.GetCampaignLevelsModelList(chapter, CampaignType.NORMAL);
			nodeList = GodUnityUtil.GetShowGameObjectList(nodeTemplet, modelList.Count, nodeList, nodeContainer, false);
			
            for (int i = 0; i < modelList.Count; i++)
            {
                CampaignNodeController controller = nodeList[i].GetComponent<CampaignNodeController>();
                nodeList[i].transform.localPosition = modelList[i].GetNodePos();
                if (Owner.IsElite())
                    modelList[i].SetState(LevelsState.PASS);
                controller.SetIcon(modelList[i], 2 + i);
                ResetNodeState(nodeList[i]);
            }
        }

        // Every refresh starts from all nodes hidden with colliders off, so only the nodes reached
        // below become visible or clickable.
        foreach (GameObject go in nodeList)
        {
            ResetNodeState(go);
        }

        if (GetCampaignChapter(chapter) != null)
        {
            List<CampaignLevelInfo> campaignLevelInfos = GetCampaignChapter(chapter).GetCampaignLevelInfoList();
            int cLevelInfoLenth = campaignLevelInfos.Count;

            if (Owner.IsNormal())
            {
                // Normal mode: level info i goes to node i, and the one node after the last info
                // is also shown, without info or a click handler. With 3 infos and 5 nodes, nodes
                // 0 to 3 are visible.
                for (int i = 0; i < cLevelInfoLenth; i++)
                {
                    nodeList[i].SetActive(true);
                    SetNodeState(campaignLevelInfos[i], nodeList[i]);
                }
                if (cLevelInfoLenth < nodeList.Count)
                    nodeList[cLevelInfoLenth].SetActive(true);
            }
            else
            {
                // Other modes: infos are handed out in order only to nodes whose controller
                // reports a boss. Nodes are shown as the loop reaches them, and the loop stops
                // after the last info is assigned. With 2 infos and bosses at nodes 4 and 9, nodes
                // 0 to 9 are visible and later ones stay hidden.
                int number = 0;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    CampaignNodeController controller = nodeList[i].GetComponent<CampaignNodeController>();
                    nodeList[i].SetActive(true);
                    if (controller.IsBoss() && number < cLevelInfoLenth)
                    {
                        SetNodeState(campaignLevelInfos[number], nodeList[i]);
                        number++;

                        if (number >= cLevelInfoLenth)
                            break;
                    }
                }
            }
        }
	}
	
	/// <summary>
	/// 重置关卡节点状态，使其不可见
	/// </summary>
	/// <param name="node">关卡节点</param>
	void ResetNodeState(GameObject node) {
		node.SetActive(false);
		node.GetComponent<BoxCollider>().enabled = false;
	}
	
	/// <summary>
	/// 设置节点状态
	/// </summary>
	/// <param name="campaignLevelInfo">战役信息</param>
	/// <param name="node">关卡节点</param>
	void SetNodeState(CampaignLevelInfo campaignLevelInfo, GameObject node) {
		// Boss levels get their collider enabled unconditionally; other levels go through
		// CheckCanClick. The click handler is attached in every case.
		CampaignNodeController controller = node.GetComponent<CampaignNodeController>();
		controller.CampaignLevelInfo = campaignLevelInfo;
        if (campaignLevelInfo.IsBoss())
            node.GetComponent<BoxCollider>().enabled = true;
        else
		    node.GetComponent<BoxCollider>().enabled = CheckCanClick(campaignLevelInfo);    // 未通关&&未锁定状态才可点击
        
		UIEventListener.Get(node).onClick = OnClickNodeHandler;
	}
    
	/// <summary>
	/// 检查是否可点击节点
	/// </summary>
	/// <param name="campaignLevelInfo">战役关卡信息</param>
	bool CheckCanClick(CampaignLevelInfo campaignLevelInfo)
	{
		return !campaignLevelInfo.IsPass() && !campaignLevelInfo.IsLock();
	}
	
	/// <summary>
	/// 点击节点回调处理
	/// </summary>
	/// <param name="obj">点击的节点</param>
	void OnClickNodeHandler(GameObject obj) {
        // While the map is locked, clicks do nothing. A locked level only shows a tip. Otherwise
        // the node's item id becomes the owner's current item, and the challenge view opens with
        // that item's levels model.
        if (!isLock)
        {
            God.AudioManager.PlayAudio(GodAudioName.CAMPAIGN_SELECT, false);
            CampaignNodeController controller = obj.GetComponent<CampaignNodeController>();
            if (controller.CampaignLevelInfo.IsLock())
            {
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("请先通关普通关卡哦~", 1.5f));
                return;
            }
            int itemId = obj.GetComponent<CampaignNodeController>().ItemID;
            Owner.CampaignParam.CurrItemID = itemId;
            CampaignLevelsModel model = DomainUtil.GetModel<CampaignLevelsModel>(itemId);
            God.ViewManager.OpenView(ViewKeys.CHALLENGE_VIEW, model);
        }
	}

    /// <summary>
    /// Chapter lookups read this at call time, so they follow whichever campaign type is current
    /// then.
    /// </summary>
    CampaignType CampaignType
    {
        get { return Owner.CampaignParam.CurrCampaignType; }
    }

    CampaignChapter GetCampaignChapter(int chapter)
    {
        return Owner.GetCampaignChapter(CampaignType, chapter);
    }
}
