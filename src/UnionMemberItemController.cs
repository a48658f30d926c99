/*
 * Shows one union member row and opens the action box for that member. Setting UnionMemberInfo
 * flags the row, and the next Update redraws the head, labels and VIP level. The action button
 * loads the box asynchronously. LoadCallback then fills in the target player, the allowed actions
 * and the member info, and asks the pop-box system to open the loaded object. The allowed actions
 * depend on the viewer's position, read from UnionOwner, and on the target's position.
 */
using UnityEngine;
using bralania.god.union;
using bralania.god.common;
using bralania.god.basal;
using System.Collections.Generic;
using bralania.god.main;

class UnionMemberItemController : MonoBehaviour {
    
    public GameObject head;
    public GameObject levelLabel;
    public GameObject nameLabel;
    public GameObject positionLabel;
    public GameObject totalContribution;
    public GameObject ranking;
    public GameObject buildDescLabel;
	public GameObject vip;
	public GameObject actionBtn;
	
	private UnionMemberInfo unionMemberInfo;
	/// <summary>
	/// Dirty flag set by the UnionMemberInfo setter and cleared by Update.
	/// </summary>
	private bool isChanged = false;
	private PlayerHeadController controller;
	private UnionVipInfoController vipController;
	
	void Start () 
	{
		// Unity runs Start before this object's first Update, so the cached controllers exist when
		// the first redraw happens.
		UIEventListener.Get(actionBtn).onClick = OnClickActionBtnHandler;
		controller = head.GetComponent<PlayerHeadController>();
		vipController = vip.GetComponent<UnionVipInfoController>();
	}
	
	private void OnClickActionBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
		// Loads the action box asynchronously from the union panel bundle; the rest happens in
		// LoadCallback.
		God.AS.Load<GameObject>(UnionAssetBundleName.UNION_PANEL, "UnionActionBox", LoadCallback);
	}
	
	private void LoadCallback(GameObject obj)
	{
		UnionActionBoxController controller = obj.GetComponent<UnionActionBoxController>();
		
		controller.PlayerID = UnionMemberInfo.PlayerID;
		
		// A chairman viewing a member gets five actions including APPOINT. A chairman viewing a
		// vice chairman gets RELIEVE in place of APPOINT.
		if(UnionOwner.SelfIsChairMan() && UnionMemberInfo.IsMember())
		{
			controller.UnionActionTypeList = new List<UnionActionType>{UnionActionType.CHECK, UnionActionType.SECRET, 
					UnionActionType.KICK, UnionActionType.APPOINT, UnionActionType.TRANSFER};
		}
		else if(UnionOwner.SelfIsChairMan() && UnionMemberInfo.IsViceChairMan())
		{
			controller.UnionActionTypeList = new List<UnionActionType>{UnionActionType.CHECK, UnionActionType.SECRET, 
					UnionActionType.KICK,UnionActionType.RELIEVE, UnionActionType.TRANSFER};
		}
		else if(UnionOwner.SelfIsViceChairMan())
		{
			if(UnionMemberInfo.IsMember())
			{
				controller.UnionActionTypeList = new List<UnionActionType>{UnionActionType.CHECK, UnionActionType.SECRET, 
					UnionActionType.KICK};
			}
			else
			{
				controller.UnionActionTypeList = new List<UnionActionType>{UnionActionType.CHECK, UnionActionType.SECRET	};
			}
		}
		else
		{
			// Every other case, such as a plain member viewing anyone, offers only CHECK and
			// SECRET.
			controller.UnionActionTypeList = new List<UnionActionType>{UnionActionType.CHECK, UnionActionType.SECRET};
		}
		
		controller.UnionMemberInfo = UnionMemberInfo;
		
        God.Context.GetMainEvents().onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create( 1, obj));
	}
	
	void Update () 
	{
		if(isChanged)
		{
			isChanged = false;
			
			controller.SetIcon(unionMemberInfo.GetHeadID(), true);
			
			nameLabel.SetLabelText(unionMemberInfo.Name, GodColor.GOLD, UILabel.Effect.Shadow);
			
			
			levelLabel.SetLabelText(unionMemberInfo.Level.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
			
			positionLabel.SetLabelText(unionMemberInfo.GetUnionPositionName(), GodColor.WHITE, UILabel.Effect.Shadow);
			
			totalContribution.SetLabelText("个人总贡献 :"+unionMemberInfo.UnionContribution.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
			
			ranking.SetLabelText("竞技排名 :"+unionMemberInfo.ColoseoRank.ToString(), GodColor.GOLD, UILabel.Effect.Shadow);
			
			vipController.VipLevel = unionMemberInfo.VipLevel;
			
			buildDescLabel.SetLabelText(unionMemberInfo.GetBuildDesc(),GodColor.WHITE, UILabel.Effect.Shadow);
			
			// Hidden on the player's own row, so no actions can target oneself.
			actionBtn.SetActive(!unionMemberInfo.IsMyself());
		}
	}
	
	/// <summary>
	/// Set by the member panel before UnionMemberInfo; LoadCallback reads it to learn the viewer's
	/// position.
	/// </summary>
	public UnionOwner UnionOwner
	{
		get;set;
	}
	
	public UnionMemberInfo UnionMemberInfo {  
        get 
		{ 
			return unionMemberInfo; 
		}  
        set 
		{  
            unionMemberInfo = value;  
			isChanged = true;
        }  
    } 
}
