/*
 * Fills one row of the limited-time ranking: the rank as a sprite or a label, the player name, the
 * ranking value and the award icons for that rank.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.ranking;
using UnityEngine;
using System.Collections.Generic;

internal class TimeLimitRankItemController : MonoBehaviour
{
	
	public GameObject rankLabel;
	
	public GameObject rankSprite;
	
	public GameObject playerName;
	
	public GameObject rankFieldLabel;
	
	public GameObject awardItem;
	
	public GameObject grid;
	
	public UIGrid uiGrid;
	
	private List<GameObject> itemList = new List<GameObject> ();
	
	
	public void UpdateRank (RankingItem rankingItem)
	{
		RankingTypeUIModel model = DomainUtil.RankingTypeUIModelOwner.GetModel (rankingItem.RankingType);
		// The label is cleared and the sprite hidden first, so a reused row keeps nothing from its
		// previous rank.
		rankLabel.SetLabelText (string.Empty);
		rankSprite.SetActive (false);
		int rank = rankingItem.GetField<int> (RankingFieldType.Rank);
		string playerNameStr = rankingItem.GetFieldStr (RankingFieldType.PlayerName);
		// The ranking value is read using the last field type in the model's list for this ranking
		// type.
		string rankFieldStr = rankingItem.GetFieldStr (
			model.RankFieldTypeList [model.RankFieldTypeList.Count - 1]
		);
		
		string rankStr = rank.ToString ();
		// Both limits come from config, with 0 as the fallback. For example, with a sprite limit
		// of 3 and a max rank of 10, rank 2 shows sprite "2" and rank 7 shows the label "7". Rank
		// 12 shows the consolation text with name and value blanked.
		if (rank <= God.GetPValue ().GetInt ("RANK_MAX_SHOW_SPRITE_RANK", 0)) {
			//根据名次显示排名图标
			rankSprite.GetComponent<UISprite> ().spriteName = rank.ToString ();
			rankSprite.SetActive (true);
		} else {
			if (rank > God.GetPValue ().GetInt ("LIMIT_RANK_MAX_RANK", 0)) {
				rankStr = "安慰奖";
				playerNameStr = string.Empty;
				rankFieldStr = string.Empty;
			}
			rankLabel.SetLabelText (rankStr, GodColor.BROWN, UILabel.Effect.None);
		}
		
		playerName.SetLabelText (playerNameStr, GodColor.BROWN, UILabel.Effect.None);
		rankFieldLabel.SetLabelText (rankFieldStr, GodColor.BROWN, UILabel.Effect.None);
		//更新奖励
		List<Award> awardsList = 
			DomainUtil.LimitTimeRankOwner.GetRankAwardList (rank);
		itemList = GodUnityUtil.GetShowGameObjectList (awardItem,
			awardsList.Count,
			itemList,
			grid,
			false);
		for (int i = 0; i < awardsList.Count; i++) {
			CommonIconController controller = itemList [i].GetComponent<CommonIconController> ();
			controller.ShowNum = true;
			controller.SetListener (true);
			controller.UpdateData (awardsList [i]);
		}
		uiGrid.Reposition ();
	}

	public void UpdateFinialRank ()
	{
	}
}
