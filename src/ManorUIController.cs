using UnityEngine;
using System.Collections.Generic;
using bralania.god.main;
using bralania.god.manor;

/// <summary>
/// The manor's own menu: builds one button per module menu type when started, in the order of
/// typeList, each raising onManorMenuClick for its module's event handler; the player button
/// opens the player panel.
/// </summary>
class ManorUIController : MonoBehaviour
{
	public GameObject copyBtn;
	public UIGrid grid;

	private List<ManorMenuType> typeList = new List<ManorMenuType> ()
	{
		ManorMenuType.GENERAL,
		ManorMenuType.TOTEM,
		ManorMenuType.WARE,
		ManorMenuType.BACKPACK,
		ManorMenuType.TARGET,
		ManorMenuType.LIVELY,
	};

	void Start ()
	{
		foreach (ManorMenuType type in typeList) {
			GameObject item = GameObject.Instantiate (copyBtn);
			item.GetComponent<ManorMenuController> ().UpdateData (type);
			grid.AddChild (item.transform);
			item.transform.localScale = Vector3.one;
			item.SetActive (ManorMenuTypes.IsShow (type));
		}
		grid.Reposition ();
	}

	public void PlayerBtnClickHandler ()
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
		God.ViewManager.OpenView (ViewKeys.PLAYER_VIEW);
	}
}
