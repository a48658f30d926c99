/*
 * Draws one arena ranking row lazily: setting RankingItem only raises IsChange, and the next
 * Update fills the rank, name, level and power labels and the head icon from the item's ranking
 * fields, then clears the flag. The click handler is wired to clickPanel in Start.
 */
using bralania.god.basal;
using bralania.god.colosseo;
using bralania.god.common;
using bralania.god.main;
using bralania.god.ranking;
using UnityEngine;

/// <summary>
/// One row of the arena ranking list. Clicking it opens the player info of that row.
/// </summary>
internal class ColosseoFightRankPlayerController : MonoBehaviour
{
	public GameObject rank;
	public GameObject name;
	public GameObject level;
	public GameObject power;
	public GameObject head;
	public GameObject clickPanel;

	private RankingItem rankingItem;

	public RankingItem RankingItem {
		get {
			return rankingItem;
		}
		// Assigning even the same item marks the row for a redraw on the next frame.
		set {
			rankingItem = value;
			IsChange = true;
		}
	}

	public bool IsChange {
		get;
		private set;
	}

	void Start ()
	{
		UIEventListener.Get (clickPanel).onClick = ClickHandler;
	}

	private void ClickHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		// A row with no item still plays the click sound but opens nothing.
		if (rankingItem != null) {
			God.ViewManager.OpenView (ViewKeys.COLOSSEO_RANK_PLAYER_VIEW, ColosseoSOHandler.CreateColosseoPlayer (rankingItem));
		}
	}

	void Update ()
	{
		if (IsChange) {
			IsChange = false;
			GodUnityUtil.SetLabelText (rank, rankingItem.GetFieldStr<int> (RankingFieldType.Rank), UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText (name, rankingItem.GetField<string> (RankingFieldType.PlayerName), UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText (level, rankingItem.GetFieldStr<int> (RankingFieldType.PlayerLevel), UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText (power, rankingItem.GetFieldStr<long> (RankingFieldType.PlayerPower), UILabel.Effect.Shadow);
			head.GetComponent<PlayerHeadController> ().SetIcon (rankingItem.GetField<int> (RankingFieldType.PlayerHead), true);
		}
	}
}
