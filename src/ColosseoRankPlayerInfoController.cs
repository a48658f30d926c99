using System.Collections.Generic;
using bralania.god.colosseo;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using UnityEngine;

/// <summary>
/// Info box of an arena player, opened with the ColosseoPlayer to show.
/// </summary>
internal class ColosseoRankPlayerInfoController : MonoBehaviour
{
	public GameObject name;
	public GameObject level;
	public GameObject rank;
	public GameObject power;
	public GameObject unionName;
	public GameObject head;
	public GameObject closeBtn;
	public GameObject grid;
	public GameObject formationItem;

	private List<GameObject> itemList;

	void OnEnable ()
	{
		UIEventListener.Get (closeBtn).onClick = CloseHandler;
	}

	private void CloseHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		God.ViewManager.CloseView (ViewKeys.COLOSSEO_RANK_PLAYER_VIEW);
	}

	public void UpdateData (ColosseoPlayer player)
	{
		GodUnityUtil.SetLabelText (name, player.Name, UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText (level, player.Level.ToString (), UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText (rank, player.Rank.ToString (), UILabel.Effect.Shadow);
		// With a team (an opponent's fetched on the tap, or a ranking row's) its fighters and power
		// show; without one the list power shows and no fighters are left from the last player.
		List<FighterInfo> fighterList = player.Formation != null ? player.Formation.GetFighterList () : new List<FighterInfo> ();
		GodUnityUtil.SetLabelText (power, (player.Formation != null ? player.Formation.Power : player.Power).ToString (), UILabel.Effect.Shadow);
		itemList = GodUnityUtil.GetShowGameObjectList (formationItem, fighterList.Count, itemList, grid);
		grid.GetComponent<UIGrid> ().Reposition ();
		for (int i = 0; i < fighterList.Count; i++) {
			itemList [i].GetComponent<UnionFighterItemController> ().UpdateByData (fighterList [i]);
		}
		GodUnityUtil.SetLabelText (unionName, player.UnionName ?? string.Empty, UILabel.Effect.Shadow);
		head.GetComponent<PlayerHeadController> ().SetIcon (player.GetHeadID (), true);
	}
}
