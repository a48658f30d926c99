/*
 * Shows one row of the union ranking list and handles applying to or withdrawing from that union.
 * Setting RankingItem only flags the row. The next Update reads the item's fields and sets
 * UnionID. It then draws the rank as digit sprites, followed by the name, leader, member count and
 * a shortened notice, and finally picks the apply button's state. The list panel sets ApplyUnionID
 * before RankingItem to say whether the player already applied. The apply and withdraw success
 * callbacks switch the button label and update the player's apply list.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using bralania.god.union;
using bralania.god.ranking;
using bralania.god.common;
using bralania.god.main;
using bralania.god.basal;
using bralania.core;
using bralania.god.server;

class UnionListItemController : MonoBehaviour
{
	public GameObject unionNameLabel;
	public GameObject leaderLabel;
	public GameObject memberLabel;
	public GameObject applyBtn;
	public GameObject applyBtnLabel;
	public GameObject numGrid;
	public GameObject num;
	public GameObject announcement;
	
	private List<GameObject> numList;
	/// <summary>
	/// Dirty flag set by the RankingItem setter; Update clears it and redraws once, however many
	/// times the item was assigned within a frame.
	/// </summary>
	private bool isChanged = false;
	private RankingItem rankingItem;
	private UIGrid numUIGrid;
	
	void Start(){
		AddHandler();
		numUIGrid = numGrid.GetComponent<UIGrid>();
	}
	
	private void AddHandler(){
		if(applyBtn != null){
			UIEventListener.Get(applyBtn).onClick = OnClickApplyBtnHandler;	
		}
	}
	
	private void OnClickApplyBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		// The label decides the action. It holds this text after a successful apply, or when the
		// row was drawn with IsApply true, and in that case the click withdraws. Any other label
		// sends an apply. Both use the UnionID captured by the last Update.
		if(applyBtnLabel.GetLabelText() == "取消申请"){
            God.GetService<UnionService>().WithdrawApplication(UnionID, WithdrawApplySuccCallback);
           
		}else{
            God.GetService<UnionService>().Apply(UnionID, ApplySuccCallback);
		}
	}

	private void WithdrawApplySuccCallback(GodResponse response)
	{
		if(response.Succeed){
			applyBtnLabel.SetLabelText("申请加入",GodColor.WHITE, UILabel.Effect.Shadow);
			// Clears this row's state and takes the guild out of the player's apply list, which may
			// hold it twice (the Apply reply's list and ApplySuccCallback both add it).
			ApplyUnionID = 0;
			DomainUtil.Player.GetApplyUnionIDList().RemoveAll(id => id == UnionID);
		}
	}
	
	private void ApplySuccCallback(GodResponse response){
		if(response.Succeed){
			applyBtnLabel.SetLabelText("取消申请",GodColor.WHITE, UILabel.Effect.Shadow);
            // The player's apply list is what the list panel reads to mark rows and sort applied
            // unions to the top.
            DomainUtil.Player.AddApplyUnionID(UnionID);			
		}
	}
	
	void Update () {
		if(isChanged){
			isChanged = false;
            // UnionID is only set here, so until the first Update after an assignment it still
            // holds the previous item's ID, or 0 for a new row.
            UnionID = RankingItem.GetField<long>( RankingFieldType.UnionID);
			
			StringBuilder unionName = new StringBuilder();
			unionName.Append(RankingItem.GetField<string>(RankingFieldType.UnionName));
			unionName.Append("  Lv.");
			unionName.Append(RankingItem.GetField<int>(RankingFieldType.UnionLevel));
			
			unionNameLabel.SetLabelText(unionName.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
			
			
			string numStr = rankingItem.GetFieldStr<int>(RankingFieldType.Rank);
			// One digit object per character of the rank string, reusing the objects in numList;
			// the grid is repositioned before the sprites are named.
			numList = num.GetShowGameObjectList(numStr.Length,numList,numGrid,false);
			numUIGrid.Reposition();
			
			int rank = rankingItem.GetField<int>(RankingFieldType.Rank);
			for(int i=0;i < numStr.Length;++i){
				UISprite numSprite = numList[i].GetComponent<UISprite>();
				// Each digit character is used directly as a sprite name, so rank 12 shows sprites
				// "1" then "2".
				numSprite.spriteName = numStr.Substring(i,1);
			}
			
			StringBuilder leaderName = new StringBuilder();
			leaderName.Append("会长:");
			leaderName.Append(RankingItem.GetField<string>(RankingFieldType.UnionChairman));
			leaderName.Append(" ");
			leaderName.Append("Lv.");
			leaderName.Append(RankingItem.GetField<int>(RankingFieldType.UnionChairmanLevel));
			leaderLabel.SetLabelText(leaderName.ToString(), GodColor.BROWN);
			
			
			string curNumStr = RankingItem.GetFieldStr<int>(RankingFieldType.UnionMemberNum);
			string maxNumStr = RankingItem.GetFieldStr<int>(RankingFieldType.MaxUnionMemberNum);
			StringBuilder memberNum = new StringBuilder();
			memberNum.Append("成员:");
			memberNum.Append(curNumStr);
			memberNum.Append("/");
			memberNum.Append(maxNumStr);
			memberLabel.SetLabelText(memberNum.ToString(), GodColor.BROWN);
			
			string anmStr = RankingItem.GetField<string>(RankingFieldType.UnionNotice);
			// An empty notice is replaced with a fixed default text before truncation.
			if(anmStr == string.Empty)
			{
                anmStr = "欢迎来到超神联盟，大家一起加油啊！";
            }
            
            StringBuilder anmContent = new StringBuilder();
            anmContent.Append("公会宣言:");
            // The limit comes from the UNION_NOTICE_STRING_NUM config value, defaulting to 0. With
            // a limit of 20, a 30-character notice shows its first 20 characters plus " ...". With
            // the default 0, any non-empty notice shows only " ...".
            if (anmStr.Length > God.GetPValue().GetInt("UNION_NOTICE_STRING_NUM" , 0)) {
                anmContent.Append(anmStr.Substring(0, God.GetPValue().GetInt("UNION_NOTICE_STRING_NUM" , 0)));
                anmContent.Append(" ...");
            }
            else {
                anmContent.Append(anmStr);
            }
            
			announcement.SetLabelText(anmContent.ToString(), GodColor.BROWN);
			
			if(applyBtn != null){
				// Turned back on first because rows are reused and a previous item may have hidden
				// the button.
				applyBtn.SetActive(true);
				//1、如果玩家已经加入了公会,则无申请按钮
                if(DomainUtil.Player.HasUnion()){
					applyBtn.SetActive(false);
				//2、如果公会的会员人数已经达到最大,则无申请按钮
				}else if(curNumStr == maxNumStr){
					applyBtn.SetActive(false);
				//3、如果玩家已经申请过该公会,则显示取消申请			
				}else if(IsApply()){
					applyBtnLabel.SetLabelText("取消申请",GodColor.WHITE, UILabel.Effect.Shadow);
				//4、否则,显示申请加入
				}else{
					applyBtnLabel.SetLabelText("申请加入",GodColor.WHITE, UILabel.Effect.Shadow);
				}
			}
			
		}
	}
	
	public RankingItem RankingItem {  
        get 
		{ 
			return rankingItem; 
		}  
        set 
		{  
            rankingItem = value;  
			isChanged = true;
        }  
    } 
	
	/// <summary>
	/// Written only by Update from the ranking item's UnionID field.
	/// </summary>
	public long UnionID{
		get; private set;
	}
	
	public long ApplyUnionID{
		get;
		set;
	}
	
	/// <summary>
	/// Any nonzero value counts as applied; the list panel sets it to the union's ID or resets it
	/// to 0.
	/// </summary>
	public bool IsApply(){
        return ApplyUnionID == 0 ? false : true;
	}
}
