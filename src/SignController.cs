/*
 * Sign-in calendar panel with a header showing the sign-in count, one SignItemController per sign
 * in the owner's list, and the current server month drawn as digit sprites. On enable it resets
 * the scroll bar, draws the cached data and requests the sign record. Each sign-owner change event
 * redraws the panel. The description button loads the description panel asynchronously and opens
 * it in a pop box.
 */
using System.Collections.Generic;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;
using bralania.god.server;

internal class SignController : MonoBehaviour
{
	
	public GameObject descBtn;
	public GameObject descLabel;
	public GameObject item;
	public GameObject grid;
	public GameObject monthItem;
	public GameObject monthGrid;
	public GameObject scrollBar;
	public GameObject scrollView;
	
	private List<GameObject> itemList = new List<GameObject> ();
	
	private List<GameObject> monthItemList = new List<GameObject> ();

	#region UnityFuncs

	private void Awake ()
	{
		// The template item is hidden, so only copies made from it appear in the grid.
		item.SetActive (false);
	}
	
	void OnEnable ()
	{
		AddHandler ();
		scrollBar.GetComponent<UIScrollBar> ().value = 0;
		UpdateData ();
		God.GetService<SignService> ().GetSignRecord (1077000000);
	}
	
	void OnDisable ()
	{
		RemoveHandler ();
	}

	#endregion

	#region Livecycles

	private void AddHandler ()
	{
		UIEventListener.Get (descBtn).onClick = ShowDesc;
		God.Context.GetActivityEvents ().GetOnSignOwnerChange ().Add (SignOwnerChange);
	}
	
	private void RemoveHandler ()
	{
		// The listener is cleared on disable and set again on enable, matching the event
		// subscription.
		UIEventListener.Get (descBtn).onClick = null;
		God.Context.GetActivityEvents ().GetOnSignOwnerChange ().Remove (SignOwnerChange);
	}
	private void SignOwnerChange (bralania.core.EventInfo<System.EventArgs,object> info)
	{
		UpdateData ();
	}

	#endregion

	#region Events
	
	private void ShowDesc (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
		God.AS.Load<GameObject>(
			ActivityAssetBundleName.ACTIVITY,
			"SignAwardDescPanel",
			ShowDescCallback);
	}
	
	private void ShowDescCallback (GameObject obj)
	{
		God.Context.GetMainEvents ().onRequestPopBoxOpen.Trigger (obj, RequestPopBoxOpenArgs.Create (1, obj));
	}

	#endregion

	#region Desc
	
	private void UpdateData ()
	{
		descLabel.SetLabelText ("[00ff00]已签到[-][ffffff]" + DomainUtil.SignOwner.SignNum + "[-][00ff00]次[-]", UILabel.Effect.Shadow);
		List<Sign> signList = God.GetDomain<SignOwner> ().GetSignList ();
		itemList = GodUnityUtil.GetShowGameObjectList (item,
			signList.Count,
			itemList,
			grid,
			false);
		for (int i = 0; i < signList.Count; i++) {
			itemList [i].GetComponent<SignItemController> ().UpdateData (signList [i]);
		}
		grid.GetComponent<UIGrid> ().Reposition ();
		// The grid is repositioned first, so the scroll view updates against the laid-out items.
		scrollView.GetComponent<UIScrollView> ().UpdatePosition ();
		//签到月份显示
		int curMonth = GodClock.GetServerDateTime ().Month;
		// Each digit of the month picks a sprite by name: month 11 gives two sprites named "1",
		// and month 3 gives one named "3".
		string str = System.Convert.ToString (curMonth);
		monthItemList = GodUnityUtil.GetShowGameObjectList (monthItem,
			str.Length,
			monthItemList,
			monthGrid,
			false);
		for (int i = 0; i < str.Length; i++) {
			monthItemList [i].GetComponent<UISprite> ().spriteName = str [i].ToString ();
		}
		monthGrid.GetComponent<UIGrid> ().Reposition ();
	}

	#endregion

}
