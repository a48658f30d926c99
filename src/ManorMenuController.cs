using bralania.core;
using bralania.god.contentTip;
using bralania.god.main;
using bralania.god.manor;
using UnityEngine;

/// <summary>
/// A manor menu button: its icon and red point follow its ManorMenuType, and a click raises
/// ManorEvents.onManorMenuClick, which each module's event handler filters by type.
/// </summary>
class ManorMenuController : MonoBehaviour
{
	public GameObject icon;
	public GameObject redPoint;

	private ManorMenuType type;

	void OnEnable ()
	{
		UIEventListener.Get (gameObject).onClick = ClickHandler;
		ContentTipEventsEx.GetContentTipEvents (God.Context).onContentTip.Add (ContentTipHandler);
	}

	void OnDisable ()
	{
		ContentTipEventsEx.GetContentTipEvents (God.Context).onContentTip.Remove (ContentTipHandler);
	}

	public void UpdateData (ManorMenuType type)
	{
		this.type = type;
		icon.GetComponent<UISprite> ().spriteName = type.GetIconName ();
		redPoint.SetActive (GodContentTipTypes.IsShowTip (type.GetContentTipType ()));
	}

	private void ContentTipHandler (EventInfo<ContentTipEventArgs, object> info)
	{
		if (info.Args.Type.Equals (type.GetContentTipType ())) {
			redPoint.SetActive (info.Args.IsShow);
		}
	}

	private void ClickHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		ManorEventsEX.GetManorEvents (God.Context).onManorMenuClick.Trigger (type, ManorMenuArgs.Create (new ManorMenuInfo (type)));
	}
}
