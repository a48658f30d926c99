/*
 * Switches the union-war chat between a full message panel and a collapsed tip panel. Clicking the
 * message panel collapses it and clicking tipBtn expands it. OnDisable collapses it, so it always
 * reopens as the tip.
 */
using bralania.god.common;
using bralania.god.server;
using UnityEngine;
class UnionWarChatController : MonoBehaviour {
	
	public GameObject messagePanel;
	public GameObject tipPanel;
	public GameObject tipBtn;

	private void Awake() {
		AddGameObjectListener ();
	}

	private void OnEnable() {
		ChatService service = God.GetService<ChatService>();
		// Requests the union-war channel on every enable, passing the owner's stored time for that
		// channel type and no callback.
		service.GetChannel(105305, DomainUtil.ChatChannelOwner.GetChannelTime (ChatChannelType.UNION_WAR), null);
	}

	private void AddGameObjectListener() {
		UIEventListener.Get (messagePanel).onClick = CloseMessagePanel;
		UIEventListener.Get (tipBtn).onClick = OpenMessagePanel;
	}

	private void CloseMessagePanel(GameObject obj){
		messagePanel.SetActive (false);
		tipPanel.SetActive (true);
	}
	
	private void OpenMessagePanel(GameObject obj){
		tipPanel.SetActive (false);
		messagePanel.SetActive (true);
	}

	public void Reset() {
		CloseMessagePanel (null);
	}

	private void OnDisable() {
		Reset ();
	}
}
