/*
 * Shows the latest union-war chat message in a one-line tip label, one wrapped line at a time, and
 * a red point for unread messages. Channel changes refresh both, while content-tip events of type
 * UNION_WAR_CHAT refresh only the red point. UpdateMessage loads the newest message into
 * MessageContent and marks the channel read. Update then calls SetLabel every RATE frames to show
 * and consume the next line.
 */
using bralania.core;
using bralania.god.chat;
using bralania.god.common;
using bralania.god.contentTip;
using System.Collections.Generic;
using UnityEngine;
class UnionWarChatTipController : MonoBehaviour {

	public GameObject tipRedPoint;
	public GameObject tipLabel;

	/// <summary>
	/// Frame counter for Update. OnDisable resets it to 0, so the first frame after enabling shows
	/// a line at once.
	/// </summary>
	private uint COUNT;

	public int LABEL_WIDTH = 300;
	public int RATE = 180;

	private void OnEnable() {
		AddHandler();
		UpdateMessage();
		UpdateRedPoint();
	}

	private void OnDisable() {
		COUNT = 0;
		MessageContent = string.Empty;
		RemoveHandler();
	}

	private void AddHandler() {
		ChatEventsEx.GetOnChannelChange(ChatEventsEx.GetChatEvents(God.Context)).Add(UpdateHandler);
		ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Add(ContentTipHandler);
	}

	private void RemoveHandler() {
		ChatEventsEx.GetOnChannelChange(ChatEventsEx.GetChatEvents(God.Context)).Remove(UpdateHandler);
		ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Remove(ContentTipHandler);
	}

	private void ContentTipHandler(EventInfo<ContentTipEventArgs, object> info) {
		if (info.Args.Type.Equals(ContentTipType.UNION_WAR_CHAT)) {
			UpdateRedPoint();
		}
	}

	private void UpdateHandler(EventInfo<ChatEventArgs, object> info) {
		UpdateRedPoint();
		UpdateMessage();
	}

	private void UpdateRedPoint() {
		tipRedPoint.SetActive(DomainUtil.ChatChannelOwner.HasNewMessage(ChatChannelType.UNION_WAR));
	}

	private void Update() {
		// With RATE 180, SetLabel runs on frames 0, 180, 360 and so on, so each line stays up for
		// RATE frames.
		if (COUNT % RATE == 0) {
			SetLabel();
		}
		COUNT++;
	}

	// 逐行滚动显示消息
	private void SetLabel() {
		GodUnityUtil.SetLabelText(tipLabel, string.Empty, UILabel.Effect.Shadow);
		if (string.IsNullOrEmpty(MessageContent)) {
			return;
		}
		UILabel label = tipLabel.GetComponent<UILabel>();
		string wrappedText = string.Empty;
		string firstLine = string.Empty;
		// NGUIText keeps static settings, so the font, size and a LABEL_WIDTH-wide region with
		// large line and height limits are set just before WrapText.
		NGUIText.fontSize = label.fontSize;
		NGUIText.finalSize = label.fontSize;
		NGUIText.dynamicFont = label.trueTypeFont;
		NGUIText.maxLines = 10000;
		NGUIText.regionWidth = LABEL_WIDTH;
		NGUIText.regionHeight = 10000;
		NGUIText.WrapText(MessageContent, out wrappedText, false);

		int lineEnd = wrappedText.IndexOf("\n");
		firstLine = lineEnd > -1 ? wrappedText.Substring(0, lineEnd) : wrappedText;
		GodUnityUtil.SetLabelText(tipLabel, firstLine, UILabel.Effect.Shadow);

		// Drops the shown line and every line break, so the rest is rewrapped on the next call. A
		// message that wraps into three lines shows them on three successive calls; the call after
		// that leaves the label blank.
		string rest = wrappedText.Remove(0, firstLine.Length);
		MessageContent = rest.Length > 0 ? rest.Replace("\n", string.Empty) : string.Empty;
	}

	private void UpdateMessage() {
		ChatChannel channel = DomainUtil.ChatChannelOwner.GetChannel(ChatChannelType.UNION_WAR);
		if (!channel.HasNewMessage()) {
			return;
		}
		List<ChatMessage> messageList = channel.GetMessageList();
		if (messageList.Count > 0) {
			ChatMessage lastMessage = messageList[messageList.Count - 1];
			MessageContent = ChatMessageProcessor.GetPromptMessageContent(lastMessage);
			// Clears NewMessage and records the last message's Time.
			channel.NewMessage = false;
			channel.Time = lastMessage.Time;
		}
	}

	public string MessageContent {
		get;
		private set;
	}
}
