/*
 * Limited-time ranking panel. Ranking-change events set a flag, and Update handles it on the next
 * frame. It redraws the rank description, the ranking-value column name, one row per ranking entry
 * and the player's own rank. The remaining-time label is refreshed every frame. The view closes
 * from the close button or when the countdown-finish event arrives.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.ranking;
using UnityEngine;
using System.Collections.Generic;
using bralania.god.main;

internal class TimeLimitRankController : MonoBehaviour
{
	
	public GameObject rankDescLabel;
	
	public GameObject timeLabel;
	
	public GameObject myRankLabel;
	
	public GameObject descLabel;
	
	public GameObject closeBtn;
	
	public GameObject rankLabel;
	
	public GameObject awardLabel;
	
	public GameObject playerName;
	
	public GameObject rankFieldLabel;
	
	public GameObject rankFieldName;
	
	public UIScrollView uiScrollView;
	
	public GameObject grid;
	
	public UIGrid uiGrid;
	
	public GameObject itemIns;
	
	/// <summary>
	/// Set by the change event; nothing but the remaining time is drawn until it is first set.
	/// </summary>
	private bool isChanged = false;
	
	private List<GameObject> itemList = new List<GameObject> ();
	
	private void Start ()
	{
		rankLabel.SetLabelText ("排名", GodColor.WHITE, UILabel.Effect.Shadow);
		awardLabel.SetLabelText ("奖励(活动结束时通过邮件发放)", GodColor.WHITE, UILabel.Effect.Shadow);
		playerName.SetLabelText ("当前玩家", GodColor.WHITE, UILabel.Effect.Shadow);
		descLabel.SetLabelText ("最终排名以活动结束时排行榜的排名为准哦！", GodColor.BROWN, UILabel.Effect.None);
	}
	
	private void OnEnable ()
	{
		// The scroll resets on every enable, so the list reopens at its start position.
		uiScrollView.ResetPosition ();
		UIEventListener.Get (closeBtn).onClick = ClickCloseBtnHandler;
		God.Context.GetRankingEvents ().GetOnLimitTimeRankChanged ().Add (OnLimitTimeRankChangedHandler);
		God.Context.GetRankingEvents ().GetOnLimitTimeRankCountDownFinish ().Add (OnLimitTimeRankCountDownFinishHandler);
	}
	
	private void OnDisable ()
	{
		God.Context.GetRankingEvents ().GetOnLimitTimeRankChanged ().Remove (OnLimitTimeRankChangedHandler);
		God.Context.GetRankingEvents ().GetOnLimitTimeRankCountDownFinish ().Remove (OnLimitTimeRankCountDownFinishHandler);
	}
	
	private void OnLimitTimeRankCountDownFinishHandler (EventInfo<object, object> Info)
	{
		God.ViewManager.CloseView (
			ViewKeys.TIME_LIMIT_RANK
		);
	}
	
	private void ClickCloseBtnHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		God.ViewManager.CloseView (
			ViewKeys.TIME_LIMIT_RANK
		);
	}
	
	private void OnLimitTimeRankChangedHandler (EventInfo<object, object> Info)
	{
		isChanged = true;
	}
	
	private LimitTimeRankOwner Owner {
		get {
			return DomainUtil.LimitTimeRankOwner;
		}
	}
	
	private void Update ()
	{
		if (true == isChanged) {
			isChanged = false;
			rankDescLabel.SetLabelText (
				"今日排行:" + Owner.GetRankDesc (),
				GodColor.YELLOW,
				UILabel.Effect.Shadow
			);
			rankFieldLabel.SetLabelText (Owner.GetRankFieldName (), GodColor.WHITE, UILabel.Effect.Shadow);
			// The row count comes from the owner's list, so both the rows and the "outside"
			// threshold below follow it.
			int itemCount = Owner.GetRankItemList ().Count;
			itemList = GodUnityUtil.GetShowGameObjectList (itemIns,
				itemCount,
				itemList,
				grid,
				false);
			for (int i=0; i< itemCount; i++) {
				itemList [i].GetComponent<TimeLimitRankItemController> ().UpdateRank (Owner.GetRankItemList () [i]);
			}
			uiGrid.Reposition ();
			//我的排名
			string rankStr = string.Empty;
			if (Owner.HasOwnerRank ()) {
				// A rank beyond the shown rows reads as outside them: with 20 rows and an own rank
				// of 35, the label is "我的排名:20名以外". Without an own rank, only the prefix is shown.
				if (Owner.GetOwnerRank () > itemCount) {
					rankStr = "我的排名:" + itemCount + "名以外";
				} else {
					rankStr = "我的排名:" + Owner.GetOwnerRank ().ToString ();
				}
			} else {
				rankStr = "我的排名:";
			}
			myRankLabel.SetLabelText (rankStr, GodColor.BROWN, UILabel.Effect.None);
		}
		//剩余时间
		if (Owner.HasRemainTime ()) {
			timeLabel.SetLabelText (
			Owner.GetRemainTimeDesc (),
			GodColor.YELLOW,
			UILabel.Effect.Shadow
			);
		} else {
			timeLabel.SetLabelText (
				string.Empty,
				UILabel.Effect.Shadow
			);
		}
	}
}
