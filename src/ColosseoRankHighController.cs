/*
 * Fills and closes the rank-up popup. OnEnable binds the close button and plays a sound, OnDisable
 * unbinds it, and closing asks the main events to close the pop box. UpdateData writes the old
 * rank, the new rank and the gain, then lays the labels out in a row.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;

internal class ColosseoRankHighController:MonoBehaviour
{
		public GameObject lastRankLabel;
		public GameObject nowRankLabel;
		public GameObject upRankContainer;
		public GameObject upRankLabel;
		public GameObject awardItemList;
		public GameObject closeBtn;

		void OnEnable ()
		{
				AddHandler ();
				God.AudioManager.PlayAudio (GodAudioName.COMMON_RAISE);
		}
		
		private void AddHandler ()
		{
				UIEventListener.Get (closeBtn).onClick = CloseHandler;
		}

		private void CloseHandler (GameObject obj)
		{
				God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
				MainEvents events = MainEventsEx.GetMainEvents(God.Context);
				events.onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
		}
	
		public void UpdateData (int lastRank, int nowRank, AwardPack awardPack)
		{
				GodUnityUtil.SetLabelText (lastRankLabel, lastRank.ToString(), GodColor.BLUE, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText (nowRankLabel, nowRank.ToString (), GodColor.YELLOW, UILabel.Effect.Shadow);
				// The gain is lastRank minus nowRank; for example, a move from 120 to 85 shows (
				// 35).
				GodUnityUtil.SetLabelText (upRankLabel, "(     " + (lastRank - nowRank).ToString () + ")", GodColor.RED, UILabel.Effect.Shadow);
				// The new rank is aligned to the old rank's x. The gain container is then placed
				// 10 units past the new rank label's right edge, using the label's current width.
				nowRankLabel.transform.localPosition = new Vector2 (lastRankLabel.transform.localPosition.x, nowRankLabel.transform.localPosition.y);
				upRankContainer.transform.localPosition = new Vector2 (nowRankLabel.transform.localPosition.x + nowRankLabel.GetComponent<UILabel> ().width + 10, upRankContainer.transform.localPosition.y);
				awardItemList.GetComponent<AwardItemListController> ().AwardPack = awardPack;
    }

		void OnDisable ()
		{
				UIEventListener.Get (closeBtn).onClick = null;
		}
}
