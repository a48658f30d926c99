/*
 * Fills a bubble title with the time, the speaker info and a VIP level shown as one or two digit
 * sprites, and reports the width the title needs.
 */
using UnityEngine;
using bralania.god.chat;
using bralania.god.common;


internal class ChatMessageTitleController : MonoBehaviour
{
    public GameObject time;
    public GameObject vipLevel1;
    public GameObject vipLevel2;
    public GameObject name;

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
            UpdateTitle();
        }
    }

    private void UpdateTitle()
    {
        // Resizing freely makes printedSize match the full name, which GetWidth relies on.
        name.GetComponent<UILabel>().overflowMethod = UILabel.Overflow.ResizeFreely;
        time.SetLabelText(ChatMessageProcessor.GetMessageTime(Message),ChatMessageProcessor.GetMessageColor(Message));
        name.SetLabelText(ChatMessageProcessor.GetMessageSpeakerInfo(Message), ChatMessageProcessor.GetMessageColor(Message));

        string lv = Message.Speaker.VipLevel.ToString();
        // From 10 upward the first two digits get one sprite each, so 12 shows "1" then "2". Lower
        // levels use one sprite and hide the second.
        if (Message.Speaker.VipLevel >= 10)
        {
            vipLevel1.GetComponent<UISprite>().spriteName = lv.Substring(0, 1);
            vipLevel2.GetComponent<UISprite>().spriteName = lv.Substring(1,1);
            vipLevel2.SetActive(true);
        }
        else
        {
            vipLevel1.GetComponent<UISprite>().spriteName = lv;
            vipLevel2.SetActive(false);
        }
    }

    public int GetWidth()
    {
        // Name width plus its x offset plus 50; for example 80 + 20 + 50 = 150.
        return (int)(name.GetComponent<UILabel>().printedSize.x + name.transform.localPosition.x + 50);
    }
}
