using bralania.god.colosseo;
using bralania.god.common;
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
		GodUnityUtil.SetLabelText (power, player.Power.ToString (), UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText (unionName, player.UnionName ?? string.Empty, UILabel.Effect.Shadow);
		head.GetComponent<PlayerHeadController> ().SetIcon (player.GetHeadID (), true);
	}
}
