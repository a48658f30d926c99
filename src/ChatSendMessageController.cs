/*
 * Handles the chat send button for the current channel. It checks the player level against config,
 * validates the input, sends through ChatService, then locks the button for TimeGap seconds with a
 * countdown. The ChatChannelType setter switches between the common input and the private name and
 * content inputs. lastSendTime, kept in server-clock milliseconds, lets OnEnable resume a
 * countdown.
 */
using System.Collections;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.server;
using bralania.god.main;

internal class ChatSendMessageController : MonoBehaviour
{
    public GameObject commonInput;
    public GameObject nameInput;
    public GameObject privateChatInput;
    public GameObject sendBtn;
    public int TimeGap;

    private ChatChannelType channelType;
    private int limitTime;
    private long lastSendTime;

    private void Awake()
    {
        AddHandler();
    }


    void OnEnable()
    {
        // Seconds since the last send. Unity stops coroutines when the GameObject is deactivated,
        // so the countdown is worked out again here. Example with TimeGap 10: a send 3 s ago gives
        // gap 3 and a 7 s countdown. With no earlier send lastSendTime is 0, so the gap is large
        // and the button is enabled.
        int gap = (int)((GodClock.GetServerTime() - lastSendTime) / 1000);
        if (gap >= 10)
        {
            EnableSendBtn();
        }
        else
        {
            limitTime = TimeGap - gap;
            DisableSendBtn();
            StartCoroutine("SendTimeCount");
        }
    }

    private void AddHandler()
    {
        UIEventListener.Get(sendBtn).onClick = SendMessage;
    }

    private void SendMessage(GameObject obj)
    {
		// Below the configured level only a tip box is shown; nothing is sent and no cooldown
		// starts.
		if(DomainUtil.Player.Level >= God.GetPValue().GetInt("CHAT_SEND_LEVEL"))
		{
	        // Private chat needs both a target name and text. Without them a tip is shown and the
	        // method returns without sending or starting the cooldown.
	        if (ChatChannelType.Equals(ChatChannelType.PERSON))
	        {
	            string name = nameInput.GetComponent<UIInput>().value;
	            string text = privateChatInput.GetComponentInChildren<UILabel>().text;
	            if (string.IsNullOrEmpty(name))
	            {
	                GodUnityUtil.ShowLabelTip("请输入聊天对象名称");
	                return;
	            }
	            if (string.IsNullOrEmpty(text))
	            {
	                GodUnityUtil.ShowLabelTip("请输入聊天内容");
	                return;
	            }
	            // The channel's Time from ChatChannelOwner is sent along with the message.
	            God.GetService<ChatService>().SpeakToOther(name, text, Time);
	            StartTimeLimit();
	            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
	            privateChatInput.GetComponent<UIInput>().value = string.Empty;
	        }
	        else
	        {
	            string text = commonInput.GetComponentInChildren<UILabel>().text;
	            if (string.IsNullOrEmpty(text))
	            {
	                GodUnityUtil.ShowLabelTip("请输入聊天内容");
	                return;
	            }
	            God.GetService<ChatService>().Speak((int)ChatChannelType, text, Time);
	            StartTimeLimit();
	            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
	            commonInput.GetComponent<UIInput>().value = string.Empty;
	        }
		}
		else
		{
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this,TipBoxArgs.Create("等级不足", 1.5f));
		}
    }

    /// <summary>
    /// Records the send time, sets the countdown to TimeGap and disables the button before counting
    /// starts.
    /// </summary>
    private void StartTimeLimit()
    {
        lastSendTime = GodClock.GetServerTime();
        limitTime = TimeGap;
        DisableSendBtn();
        StartCoroutine("SendTimeCount");
    }

    /// <summary>
    /// Waits one second and decrements the count. At zero it re-enables the button; otherwise it
    /// starts a new run of itself and shows the remaining seconds on the button.
    /// </summary>
    private IEnumerator SendTimeCount()
    {
        yield return new WaitForSeconds(1);
        if (--limitTime <= 0)
        {
            EnableSendBtn();
        }
        else
        {
            StartCoroutine("SendTimeCount");
            sendBtn.GetComponentInChildren<UILabel>().text = limitTime.ToString();
        }
    }

    private void DisableSendBtn()
    {
        sendBtn.GetComponent<UIButton>().isEnabled = false;
        sendBtn.GetComponentInChildren<UILabel>().text = limitTime.ToString("0");
    }

    private void EnableSendBtn()
    {
        sendBtn.GetComponent<UIButton>().isEnabled = true;
        sendBtn.GetComponentInChildren<UILabel>().text = "发送";
    }

    public ChatChannelType ChatChannelType
    {
        get
        {
            return channelType;
        }
        // The name and private inputs show only for PERSON and the common input otherwise, which
        // matches the inputs SendMessage reads from.
        set
        {
            channelType = value;
            nameInput.SetActive(IsPrivateChat());
            privateChatInput.SetActive(IsPrivateChat());
            commonInput.SetActive(!IsPrivateChat());
        }
    }

    private bool IsPrivateChat()
    {
        return ChatChannelType.PERSON.Equals(ChatChannelType);
    }

    public long Time
    {
        get
        {
            return DomainUtil.ChatChannelOwner.GetChannelTime(ChatChannelType);
        }
    }

    public void SetSendName(string name)
    {
        nameInput.GetComponent<UIInput>().value = name;
    }
}
