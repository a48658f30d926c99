/*
 * A popup listing a set of awards in a scroll view. Setting AwardList raises a flag. The next
 * Update sizes the row list to the award count, hands each row its Award, repositions the grid and
 * resets the scroll. The close button and the background container both play a sound and request
 * the pop box to close with argument 1. Disabling the popup hides every row.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.main;
using bralania.god.basal;

class CampaignGodAwardPanelController : MonoBehaviour
{
	public GameObject closeBtn;
	public GameObject grid;
	public GameObject item;
	public GameObject scrollView;
	public GameObject clickContainer;

	private System.Collections.Generic.List<bralania.god.basal.Award> awardList;
	/// <summary>
	/// Starts empty so OnDisable can run before any rows exist.
	/// </summary>
	private System.Collections.Generic.List<GameObject> itemList = new System.Collections.Generic.List<GameObject>();
	private bool isChanged = false;
	private UIGrid uiGrid;
	private UIScrollView uiSV;

	private void OnClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
		MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger (this, RequestPopBoxCloseArgs.Create (1));
	}

	void Start()
	{
		uiGrid = grid.GetComponent<UIGrid> ();
		uiSV = scrollView.GetComponent<UIScrollView> ();
	}

	void OnEnable ()
	{
		// Reattached on each enable, and assigning onClick replaces the earlier handler.
		UIEventListener.Get (closeBtn).onClick = OnClickCloseBtnHandler;
		UIEventListener.Get (clickContainer).onClick = OnClickCloseBtnHandler;
	}

	void OnDisable()
	{
		foreach (GameObject go in itemList) {
			go.SetActive (false);
		}
	}

	void Update()
	{
		if (isChanged == true) {
			isChanged = false;
			itemList = GodUnityUtil.GetShowGameObjectList (item, awardList.Count, itemList, grid);
			uiGrid.Reposition ();
			for (int i = 0; i < awardList.Count; i++) {
				CampaignGodAwardItemController controller = itemList[i].GetComponent<CampaignGodAwardItemController>();
				controller.Award = awardList[i];
			}
			// The scroll is reset after the grid is laid out so the list starts at its top.
			uiSV.ResetPosition ();
		}
	}

	public System.Collections.Generic.List<bralania.god.basal.Award> AwardList
	{
		get { return awardList; }
		set { awardList = value; isChanged = true;}
	}
}
