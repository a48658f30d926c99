/*
 * Renders one opponent row and handles its two actions. Assigning ColosseoPlayer raises IsChange,
 * so Update fills name, rank, power, level and head icon once per assignment. The challenge button
 * checks cooldown, then remaining challenges, and otherwise offers to buy more. A row click
 * fetches the opponent's team and opens the player view. A guide operation triggers the challenge
 * for the row whose Index matches its first parameter.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.colosseo;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using UnityEngine;
using dto;

internal class ColosseoPlayerController:MonoBehaviour
{
	public GameObject name;
	public GameObject rank;
	public GameObject level;
	public GameObject power;
	public GameObject challengeBtn;
	public GameObject head;
	public GameObject clickPanel;

		private ColosseoPlayer player;

		public ColosseoPlayer ColosseoPlayer {
				get {
						return player;
				}
				set {
						player = value;
						IsChange = true;
				}
		}

		public int Index {
				get;
				set;
		}
	
		public bool IsChange {
				get;
				private set;
		}

		private void Start ()
		{		
				AddHandler ();
		}

		private void OnDestroy ()
		{
				MainEvents events = MainEventsEx.GetMainEvents(God.Context);
				events.onGuideOperate.Remove(GuideOperateHandler);
		}

		private void AddHandler ()
		{
			MainEvents events = MainEventsEx.GetMainEvents(God.Context);
			events.onGuideOperate.Add(GuideOperateHandler);
				UIEventListener.Get (challengeBtn).onClick = ChallengeHandler;
				UIEventListener.Get (clickPanel).onClick = ClickHandler;
		}

		private void ChallengeHandler (GameObject obj)
		{
				God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
				// The checks run in order. During cooldown a 1.5-second tip is shown. With
				// challenges left, the formation screen opens carrying the opponent's ID and
				// PlayerID. With none left, the buy box opens.
				if (DomainUtil.Colosseo.IsCDing ()) {
					MainEvents events = MainEventsEx.GetMainEvents(God.Context);
					events.onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("挑战CD中", 1.5f));
				}
				else if (DomainUtil.ResourceOwner.GetResourceNum (ResourcesType.COLOSSEO_CHALLENGE_TIME) > 0) {
					Attr attr = new Attr ();
					attr.Set ("ID", player.ID);
					attr.Set ("playerID", player.PlayerID);
                    attr.Set("formationID", 1022000200);
					DomainUtil.FormationOwner.OpenFormation (attr);
				} else {
					ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX , new object[] {ResourcesType.COLOSSEO_CHALLENGE_TIME});
				}
		}
		
		private void ClickHandler (GameObject obj)
		{
				God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
				if (player != null) {
						// The view opens on any successful response. The formation is replaced
						// only when formations is present, and then from its first entry.
						God.GetService<FormationService> ().GetColosseoTeamInfo (player.ID, (response) =>{
								if (response.Succeed) {
										TeamInfoDTO dto = response.GetDTO<TeamInfoDTO> ();
										if (dto.formations != null) {
												player.Formation = DTOHandler.SetFormation (dto.formations [0]);
										}
										God.ViewManager.OpenView(ViewKeys.COLOSSEO_RANK_PLAYER_VIEW, player);
								}
						});
				}
		}

		private void Update ()
		{
				if (IsChange) {
						IsChange = false;
						GodUnityUtil.SetLabelText (name, ColosseoPlayer.Name, UILabel.Effect.Shadow);
						GodUnityUtil.SetLabelText (rank, ColosseoPlayer.Rank.ToString (), UILabel.Effect.Shadow);
						GodUnityUtil.SetLabelText (power, ColosseoPlayer.Power.ToString (), UILabel.Effect.Shadow);
						GodUnityUtil.SetLabelText (level, ColosseoPlayer.Level.ToString (), UILabel.Effect.Shadow);
						head.GetComponent<PlayerHeadController> ().SetIcon (ColosseoPlayer.GetHeadID(), true);
				}
		}

		private void GuideOperateHandler (EventInfo<GuideOperateArgs, object> info)
		{
				// Param[0] is converted to an int and compared with Index, so with three rows a
				// guide value of 1 challenges only the second row.
				if (info.Args.Type == GodOperationType.CHANLLENGE_COLOSSEO) {
						int index = Convert.ToInt32(info.Args.Param[0]);
						if (index == Index) {
							ChallengeHandler (challengeBtn);
						}
				}
		}
}
