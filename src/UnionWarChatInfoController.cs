/*
 * Shows the newest union-war chat messages as a list of labels and rebuilds it on enable and on
 * every channel-change event while enabled. UpdateMessage refills the labels, repositions the
 * table and sets a flag. Update then refreshes the scroll view position on the next frame.
 */
using bralania.core;
using bralania.god.chat;
using bralania.god.common;
using System.Collections.Generic;
using UnityEngine;
class UnionWarChatInfoController : MonoBehaviour {

	public GameObject scrollView;
	public GameObject scrollBar;
	public GameObject table;
	public GameObject labelIns;

	private bool needUpdate;
	private List<GameObject> labelList = new List<GameObject>();

	private void OnEnable() {
		AddHandler();
		UpdateMessage();
	}

	private void Update() {
		// The flag defers UpdatePosition to the first Update after UpdateMessage; clearing it
		// first makes each refresh run once.
		if (needUpdate) {
			needUpdate = false;
			scrollView.GetComponent<UIScrollView>().UpdatePosition();
		}
	}

	private void AddHandler() {
		ChatEventsEx.GetOnChannelChange(ChatEventsEx.GetChatEvents(God.Context)).Add(UpdateHandler);
	}

	private void OnDisable() {
		RemoveHandler();
	}

	private void RemoveHandler() {
		ChatEventsEx.GetOnChannelChange(ChatEventsEx.GetChatEvents(God.Context)).Remove(UpdateHandler);
	}

	private void UpdateHandler(EventInfo<ChatEventArgs, object> info) {
		UpdateMessage();
	}

	// 显示最近的公会战聊天消息
	private void UpdateMessage() {
		List<ChatMessage> allMessages = DomainUtil.ChatChannelOwner.GetMessageList(ChatChannelType.UNION_WAR);
		List<ChatMessage> shownMessages = new List<ChatMessage>();
		int maxNum = God.GetPValue().GetInt("UNION_WAR_CHAT_MAX_NUM", 0);
		// Walks back from the newest message and stops once maxNum are taken; Reverse then
		// restores oldest-first order. With 10 messages and maxNum 3 this takes indices 9, 8, 7
		// and shows 7, 8, 9. The check comes after Add, so a maxNum of 0 still shows one message.
		for (int i = allMessages.Count - 1; i >= 0; i--) {
			shownMessages.Add(allMessages[i]);
			if (shownMessages.Count >= maxNum) {
				break;
			}
		}
		shownMessages.Reverse();

		labelList = GodUnityUtil.GetShowGameObjectList(labelIns, shownMessages.Count, labelList, table);
		for (int i = 0; i < shownMessages.Count; i++) {
			GodUnityUtil.SetLabelText(labelList[i], ChatMessageProcessor.GetPromptMessageContent(shownMessages[i]), UILabel.Effect.Shadow);
		}
		table.GetComponent<UITable>().Reposition();
		scrollBar.GetComponent<UIScrollBar>().value = 1f;
		needUpdate = true;
	}
}
