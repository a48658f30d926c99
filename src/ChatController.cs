/*
 * Drives the chat window: it polls the selected channel, rebuilds the message list and keeps tabs,
 * red points and the send panel in step. Awake registers once on the shared chat and content-tip
 * events and on tab, close and background clicks. A tab click calls GetChannelMessage. When the
 * response arrives, ChatSOHandler fires the channel-change event, and UpdateChannel runs
 * UpdateMessage and restarts RefreshMessage, which requests again after TimeGap seconds, so
 * requests keep repeating while the object is active. The changeChannel and updateScrollView
 * flags, set on enable, on tab click and by SpeakToSomeone, force the next UpdateMessage to
 * rebuild and reposition.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.chat;
using bralania.god.contentTip;

internal class ChatController : MonoBehaviour
{
    /// <summary>
    /// Seconds RefreshMessage waits before requesting the selected channel again.
    /// </summary>
    public int TimeGap;
    public GameObject closeBtn;
    public GameObject scrollView; 
    public GameObject table;    
    public GameObject messageItemIns;
    public GameObject sendPanel;
    public GameObject scrollBar;
    public GameObject clickBg;
    public GameObject bg;

    public GameObject societyBtn;
    public GameObject societyBtnHighLight;
    public List<GameObject> btnList;
    public List<GameObject> redPointList;

    /// <summary>
    /// Parallel to btnList and redPointList: typeList[i] is the channel of tab i, so all three
    /// lists must line up by index.
    /// </summary>
    public List<ChatChannelType> typeList;

    /// <summary>
    /// Set by SpeakToSomeone; Update applies it again on the next frame and then empties it.
    /// </summary>
    string secretSpeakToName;

    /// <summary>
    /// Every message item cloned so far, for all channels; GetSameTypeShowList picks out and reuses
    /// the ones whose message belongs to the selected channel.
    /// </summary>
    List<GameObject> itemList = new List<GameObject>();
    /// <summary>
    /// Forces UpdateMessage to rebuild and reset the scroll view even when the channel reports no
    /// new message; cleared once used.
    /// </summary>
    bool changeChannel = true;
    /// <summary>
    /// Forces one scroll bar repositioning after the next rebuild.
    /// </summary>
    bool updateScrollView = true;

    // 初始化
    void Awake()
    {
        // Handlers are added in Awake, which Unity calls once per component, so each is added once
        // however often the window reopens.
        AddHandler();
        UpdateBtnLabel();
    }

    // 开界面刷新
    void OnEnable()
    {
        Player player = DomainUtil.Player;
        // Without a union the society tab loses its highlight and its toggle is disabled, so it
        // cannot become the selected tab.
        societyBtnHighLight.SetActive(player.HasUnion());
        societyBtn.GetComponent<UIToggle>().enabled = player.HasUnion();

        changeChannel = true;
        updateScrollView = true;
    }

    void Update()
    {
        if (!string.IsNullOrEmpty(secretSpeakToName))
        {
            SpeakToSomeone(secretSpeakToName);
            secretSpeakToName = string.Empty;
        }
    }

    void AddHandler()
    {
        // 监听频道更新和私聊函数
        ChatEventsEx.GetOnChannelChange(ChatEventsEx.GetChatEvents(God.Context)).Add(UpdateHandler);
        ChatEventsEx.GetOnSpeakToSomeone(ChatEventsEx.GetChatEvents(God.Context)).Add(SpeadToSomeoneHandler);

        // 监听红点变化
        ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Add(ContentTipHandler);

        // 监听切换界面处理函数
        foreach (GameObject btn in btnList)
        {
            // All tabs share one handler; the chosen channel is read afterwards from the toggle
            // states via GetSelectTabIndex.
            UIEventListener.Get(btn).onClick = ClickTabBtnHandler;
        }

        // 监听关闭按钮
        UIEventListener.Get(closeBtn).onClick = ClickCloseBtnHandler;

        // 监听界面背景板
        UIEventListener.Get(clickBg).onClick = ClickBgHandler;

        // 监听背景按钮 用户隐藏菜单
        UIEventListener.Get(bg).onClick = HideMenuHandler;
    }

    private void HideMenuHandler(GameObject obj)
    {
        ChatEventsEx.GetOnHideSecretMenu(ChatEventsEx.GetChatEvents(God.Context)).Trigger(this, null);
    }

    void ContentTipHandler(bralania.core.EventInfo<ContentTipEventArgs, object> info)
    {
        if (info.Args.Type.Equals(ContentTipType.CHAT))
        {
            UpdateRedPoint();
        }
    }

    void UpdateHandler(bralania.core.EventInfo<ChatEventArgs, object> info)
    {
        UpdateChannel();
    }

    void SpeadToSomeoneHandler(bralania.core.EventInfo<SecretChatEventArgs, object> info)
    {
        SpeakToSomeone(info.Args.SpeakToName);
    }

    void ClickTabBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE, false);

        Player player = DomainUtil.Player;
        // The society tab only shows a tip here; the flags stay unchanged and no request is sent.
        if (!player.HasUnion() && obj == societyBtn)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("还没加入公会", 1.5f));
        }
        else
        {
            // Both flags make the answer to this request rebuild the list from the top and
            // reposition the scroll bar.
            changeChannel = true;
            updateScrollView = true;
            GetChannelMessage();
            UpdateBtnLabel();
        }
    }

    void UpdateBtnLabel()
    {
        for (int i = 0; i < btnList.Count; i++)
        {
            // The selected tab's label is brown, every other one pale white.
            if (i.Equals(GetSelectTabIndex()))
            {
                btnList[i].GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.BROWN);
            }
            else
            {
                btnList[i].GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
            }
        }
    }

    void ClickBgHandler(GameObject obj)
    {
        ClickCloseBtnHandler(obj);
    }

    void ClickCloseBtnHandler(GameObject obj)
    {
        God.ViewManager.CloseView(ViewKeys.CHAT_VIEW);
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
    }

    public void GetChannelMessage()
    {
        // Requests messages of the selected channel from its stored time; ChatSOHandler handles
        // the response, stores the new time and fires the channel-change event.
        God.GetService<ChatService>().GetChannel((int)ChatChannelType, Time, null);
    }

    ChatChannelType ChatChannelType
    {
        get
        {
            return typeList[GetSelectTabIndex()];
        }
    }

    long Time
    {
        get
        {
            // ChatSOHandler updates this from each response's time, so successive requests
            // continue from the last one.
            return DomainUtil.ChatChannelOwner.GetChannelTime(ChatChannelType);
        }
    }

    int GetSelectTabIndex()
    {
        return GodUnityUtil.GetSelectTabIndex(btnList);
    }

    void SpeakToSomeone(string name)
    {
        secretSpeakToName = name;

        // Every tab whose channel is PERSON is switched on.
        for (int i = 0; i < typeList.Count; i++)
        {
            if (typeList[i].Equals(ChatChannelType.PERSON))
            {
                btnList[i].GetComponent<UIToggle>().value = true;
            }
        }

        // 更新界面
        changeChannel = true;

        // 立即更新Scrollbar
        UpdateScrollBarPosition();

        // 设置输入框
        sendPanel.GetComponent<ChatSendMessageController>().SetSendName(name);

        GetChannelMessage();
    }

    /// <summary>
    /// Picks the scroll bar end from the message count and sort order. With at least
    /// CHAT_MESSAGE_SCROLL_NUM messages it goes to 1 when ascending and to 0 otherwise; with fewer,
    /// the other way round. With the defaults 0 and false the count is never below 0, so the bar
    /// goes to 0.
    /// </summary>
    void UpdateScrollBarPosition()
    {
        if (DomainUtil.ChatChannelOwner.GetMessageList(ChatChannelType).Count >= God.GetPValue().GetInt("CHAT_MESSAGE_SCROLL_NUM", 0))
        {
            if (God.GetPValue().GetBool("CHAT_MESSAGE_SORT_ASCENDING", false))
            {
                scrollBar.GetComponent<UIScrollBar>().value = 1;
            }
            else
            {
                scrollBar.GetComponent<UIScrollBar>().value = 0;
            }
        }
        else
        {
            if (God.GetPValue().GetBool("CHAT_MESSAGE_SORT_ASCENDING", false))
            {
                scrollBar.GetComponent<UIScrollBar>().value = 0;
            }
            else
            {
                scrollBar.GetComponent<UIScrollBar>().value = 1;
            }
        }
    }

    /// <summary>
    /// Runs as a fiber over several frames and rebuilds only when the channel changed or has new
    /// messages. hasMyNewMessage is read before the channel flags are cleared at the end, so the
    /// next event without news skips the rebuild. The send panel's channel is set in every case.
    /// </summary>
    IEnumerator UpdateMessage()
    {
        if (changeChannel || DomainUtil.ChatChannelOwner.HasNewMessage(ChatChannelType) || DomainUtil.ChatChannelOwner.HasMyNewMessage(ChatChannelType))
        {
            if (changeChannel)
            {
                scrollView.GetComponent<UIScrollView>().ResetPosition();
            }

            changeChannel = false;
            bool hasMyNewMessage = DomainUtil.ChatChannelOwner.HasMyNewMessage(ChatChannelType);
            List<ChatMessage> messageList = DomainUtil.ChatChannelOwner.GetMessageList(ChatChannelType);

            // Hides the template so only its clones show.
            messageItemIns.SetActive(false);

            // 获取需要被赋值的列表
            List<GameObject> tempList = GetSameTypeShowList();

            // 确保渲染完成
            yield return null;

            // 按消息填充item数据


            for (int i = 0; i < messageList.Count; i++)
            {
                // Grows the pool when the channel has more messages than items. With 3 reused
                // items and 5 messages, two clones are made, added to both lists and parented to
                // the table.
                if (tempList.Count < i + 1)
                {
                    GameObject go = GameObject.Instantiate(messageItemIns) as GameObject;
                    itemList.Add(go);
                    tempList.Add(go);
                    go.AddChildAndReset(table);
                }

                // Setting Message also tags the item with its channel, which GetSameTypeShowList
                // reads on the next rebuild.
                tempList[i].GetComponent<ChatMessageController>().Message = messageList[i];
            }
            
            for (int i = 0; i < messageList.Count; i++)
            {
                tempList[i].SetActive(true);

                // Adds a 60-unit gap after a system notice that is followed by a non-system
                // message. Setting Message above has reset each item's height, reused ones too.
                if (messageList[i].IsSystemChat() && i != messageList.Count - 1 && !messageList[i+1].IsSystemChat())
                {
                    tempList[i].GetComponent<ChatMessageController>().Height += 60;
                }
            }

            // 重新刷新排版
            table.GetComponent<UITable>().Reposition();

            UpdateRedPoint();

            // 确定渲染完毕
            yield return null;

            // The view moves only for the player's own new message or a forced update; other new
            // messages leave the position as it is.
            if (hasMyNewMessage || updateScrollView)
            {
                updateScrollView = false;
                UpdateScrollBarPosition();
                scrollView.GetComponent<UIScrollView>().UpdatePosition();
            }

            ChatChannel channel = DomainUtil.ChatChannelOwner.GetChannel(ChatChannelType);
            channel.NewMessage = false;
            channel.HasMyNewMessage = false;
        }

        // Runs even when nothing was rebuilt, keeping the send panel on the selected channel.
        sendPanel.GetComponent<ChatSendMessageController>().ChatChannelType = ChatChannelType;
    }

    /// <summary>
    /// Returns the items whose message belongs to the selected channel, in itemList order, and
    /// hides every other item.
    /// </summary>
    List<GameObject> GetSameTypeShowList()
    {
        List<GameObject> tempList = new List<GameObject>();

        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].GetComponent<ChatMessageController>().Message.ChatChannelType.Equals(ChatChannelType))
            {
                tempList.Add(itemList[i]);
            }
            else
            {
                itemList[i].SetActive(false);
            }
        }

        return tempList;
    }

    IEnumerator RefreshMessage()
    {
        // WaitForSeconds takes a float; the int converts implicitly.
        yield return new WaitForSeconds(TimeGap);
        GetChannelMessage();
    }

    void UpdateChannel()
    {
        God.RunFiber(UpdateMessage(), 0f);

        // Unity does not start coroutines on an inactive object, so polling restarts only while
        // the window is shown. Stopping by the same name first leaves a single pending refresh.
        if (gameObject.activeSelf)
        {
            StopCoroutine("RefreshMessage");
            StartCoroutine("RefreshMessage");
        }
    }

    void UpdateRedPoint()
    {
        // Loops over redPointList and indexes typeList with the same i. Only PERSON tabs show a
        // dot, lit while that channel has new messages.
        for(int i = 0; i < redPointList.Count; i++)
        {
            if (typeList[i].Equals(ChatChannelType.PERSON))
            {
                redPointList[i].SetActive(DomainUtil.ChatChannelOwner.HasNewMessage(typeList[i]));
            }
        }
    }
}
