using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.ranking;
using bralania.god.server;
using UnityEngine;

/// <summary>
/// The ranking panel (RANK_VIEW): one tab per rank type in typeList. Selecting a type asks the
/// server for its list; the rows are redrawn when that list has been stored. Each row has one
/// label per column of the type's RankingTypeUIModel, named after its RankingFieldType.
/// </summary>
class RankController : MonoBehaviour
{
	public List<GodRankType> typeList;
	public List<GameObject> tabList;
	public GameObject item;
	public GameObject grid;
	public GameObject titleLabel;
	public GameObject myRankLabel;
	public GameObject closeBtn;

	private List<GameObject> itemList = new List<GameObject> ();
	private GodRankType selectedType;
	private bool isChanged;

	void OnEnable ()
	{
		UIEventListener.Get (closeBtn).onClick = CloseHandler;
		foreach (GameObject tab in tabList) {
			UIEventListener.Get (tab).onClick = TabClickHandler;
		}
		RankingEventsEx.GetOnRankingChange (RankingEventsEx.GetRankingEvents (God.Context)).Add (RankingChangeHandler);
	}

	void OnDisable ()
	{
		RankingEventsEx.GetOnRankingChange (RankingEventsEx.GetRankingEvents (God.Context)).Remove (RankingChangeHandler);
	}

	/// <summary>
	/// Shows the tab of type and asks for its first page, as long as its model allows.
	/// </summary>
	public void SelectType (GodRankType type)
	{
		selectedType = type;
		for (int i = 0; i < typeList.Count; i++) {
			tabList [i].GetComponent<UIToggle> ().value = typeList [i].Equals (type);
		}
		RankingModel model = DomainUtil.RankingOwner.GetRankingModel (type);
		God.GetService<RankService> ().GetRanklist (model.ItemID, 1, model.MaxRawNum, null);
		isChanged = true;
	}

	private void TabClickHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		SelectType (typeList [tabList.IndexOf (obj)]);
	}

	private void RankingChangeHandler (EventInfo<RankingEventArgs, object> info)
	{
		if (info.Args.RankingType.Equals (selectedType)) {
			isChanged = true;
		}
	}

	private void CloseHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		God.ViewManager.CloseView (ViewKeys.RANK_VIEW);
	}

	void Update ()
	{
		if (isChanged) {
			isChanged = false;
			RankingTypeUIModel uiModel = DomainUtil.RankingTypeUIModelOwner.GetModel (selectedType);
			GodUnityUtil.SetLabelText (titleLabel, uiModel.Desc, UILabel.Effect.Shadow);
			List<RankingFieldType> fieldTypeList = uiModel.RankFieldTypeList;
			List<RankingItem> rankingList = DomainUtil.RankingOwner.GetRankingItemList (selectedType, new RankingItemComparer<int> (RankingFieldType.Rank, true));
			itemList = GodUnityUtil.GetShowGameObjectList (item, rankingList.Count, itemList, grid, false);
			for (int i = 0; i < rankingList.Count; i++) {
				foreach (RankingFieldType fieldType in fieldTypeList) {
					GodUnityUtil.SetLabelText (itemList [i].transform.Find (Enums.GetName (fieldType)).gameObject, rankingList [i].GetFieldStr (fieldType), UILabel.Effect.Shadow);
				}
			}
			grid.GetComponent<UIGrid> ().Reposition ();
			RankingItem ownRank = DomainUtil.RankingOwner.GetRanking (selectedType).OwnRank;
			GodUnityUtil.SetLabelText (myRankLabel, "我的排名:" + (ownRank != null ? ownRank.GetFieldStr<int> (RankingFieldType.Rank) : string.Empty), UILabel.Effect.Shadow);
		}
	}
}
