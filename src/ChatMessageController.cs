/*
 * Chooses which of three child views shows a chat message (system, own or other) and copies the
 * chosen child's height onto this widget. The Message setter forwards a changed message to the
 * active child's controller, then reads that child's Height.
 */
using UnityEngine;
using bralania.god.chat;

internal class ChatMessageController : MonoBehaviour
{
    public GameObject myChat;
    public GameObject otherChat;
    public GameObject systemChat;

    private ChatMessage message;

    public ChatMessage Message
    {
        get
        {
            return message;
        }
        set
        {
            // Only a different message is forwarded. UpdateHeight still runs every time, so
            // assigning the same message again re-reads the child's current height.
            if (!value.Equals(Message))
            {
                message = value;
                UpdateMessage();
            }
            UpdateHeight();
        }
    }

    private void UpdateMessage()
    {
        if (Message.IsSystemChat())
        {
            myChat.SetActive(false);
            otherChat.SetActive(false);
            systemChat.SetActive(true);
            systemChat.GetComponent<ChatSystemMessageInfoController>().Message = Message;
        }
        else
        {
            systemChat.SetActive(false);
            // Exactly one of the three views stays active, decided first by IsSystemChat and then
            // by IsMyMessage.
            myChat.SetActive(Message.IsMyMessage());
            otherChat.SetActive(!Message.IsMyMessage());
            if (Message.IsMyMessage())
            {
                myChat.GetComponent<ChatMessageInfoController>().Message = Message;
            }
            else
            {
                otherChat.GetComponent<ChatMessageInfoController>().Message = Message;
            }
        }
    }

    private void UpdateHeight()
    {
        if (Message.IsSystemChat())
        {
            Height = systemChat.GetComponent<ChatSystemMessageInfoController>().Height;
        }
        else if (Message.IsMyMessage())
        {
            Height = myChat.GetComponent<ChatMessageInfoController>().Height;
        }
        else
        {
            Height = otherChat.GetComponent<ChatMessageInfoController>().Height;
        }
    }

    public int Height
    {
        get
        {
            return this.gameObject.GetComponent<UIWidget>().height;
        }

        set
        {
            this.gameObject.GetComponent<UIWidget>().height = value;
        }
    }
}
