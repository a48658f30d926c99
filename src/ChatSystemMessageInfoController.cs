/*
 * Sizes a system message row: the message goes to the content controller, then after one yield the
 * row and its background take the content height.
 */
using System.Collections;
using UnityEngine;
using bralania.god.chat;


internal class ChatSystemMessageInfoController : MonoBehaviour
{
    public GameObject bg;
    public GameObject contentContainer;
    private ChatMessage message;

    public ChatMessage Message
    {
        get
        {
            return message;
        }
        set
        {
            message = value;
            God.RunFiber(UpdateMessage());
        }
    }

    private IEnumerator UpdateMessage()
    {
        contentContainer.GetComponent<ChatMessageContentController>().Message = Message;
        yield return null;
        UpdateLocation();
    }

    private void UpdateLocation()
    {
        Height = contentContainer.GetComponent<ChatMessageContentController>().Height;
        bg.GetComponent<UISprite>().height = Height;
        // Taller content gets 12 extra units of background, so Height 125 gives a background of
        // 137; at 80 or less the background matches the row exactly.
        if (Height > 80)
        {
            bg.GetComponent<UISprite>().height += 12;
        }
    }

    public int Height
    {
        get
        {
            return this.GetComponent<UIWidget>().height;
        }

        set
        {
            this.GetComponent<UIWidget>().height = value;
        }
    }
}
