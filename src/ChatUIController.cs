/*
 * Keeps the chat entry button's red point in step with the CHAT content tip, and opens the chat
 * view on click.
 */
using UnityEngine;
using bralania.core;
using bralania.god.contentTip;
using bralania.god.main;


internal class ChatUIController : MonoBehaviour
{
    public GameObject redPoint;

    private void Start()
    {

    }

    void OnEnable()
    {
        // Listens only while enabled and refreshes at once, so tips raised while disabled still
        // show.
        God.Context.GetContentTipEvents().onContentTip.Add(OnContentTipHandler);
        UpdateRedPoint();
    }

    void OnDisable()
    {
        God.Context.GetContentTipEvents().onContentTip.Remove(OnContentTipHandler);
    }
    

    
    private void OnContentTipHandler(EventInfo<ContentTipEventArgs,object> info)
    {
        // Tips of other types are ignored.
        if (info.Args.Type.Equals(ContentTipType.CHAT))
        {
            UpdateRedPoint();
        }

    }
    private void UpdateRedPoint()
    {
        redPoint.SetActive(GodContentTipTypes.IsShowTip(ContentTipType.CHAT));
    }

    public void ChatBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);

        God.ViewManager.OpenView(ViewKeys.CHAT_VIEW);
    }
}
