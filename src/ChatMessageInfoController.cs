/*
 * Drives one player chat bubble: the title, head icon, content and background, plus a head-icon
 * menu for each bubble. Setting Message runs UpdateMessage through God.RunFiber. It fills the
 * title and icon, yields once, then passes the title width as MinWidth and the message to the
 * content controller before sizing the bubble. Menus are coordinated through the shared
 * hide-secret-menu event: a click on a bubble or its content broadcasts it and every listening
 * bubble closes its menu, while a head-icon click broadcasts it and then opens its own menu.
 */
using System.Collections;
using UnityEngine;
using bralania.core;
using bralania.god.chat;


internal class ChatMessageInfoController : MonoBehaviour
{
    public GameObject bg;
    public GameObject title;
    public GameObject contentContainer;
    public GameObject container;

    public GameObject labelIns;
    public GameObject faceIns;

    public GameObject headIcon;
    public GameObject menu;
    public GameObject menuItem;

    private ChatMessage message;

    private void Awake()
    {
        AddHandler();
    }

    private void HideMenuHandler(EventInfo<System.EventArgs, object> info)
    {
        menu.SetActive(false);
    }

    private void AddHandler()
    {
        UIEventListener.Get(headIcon).onClick = ClickHeadIconHandler;
        UIEventListener.Get(this.gameObject).onClick = ClickGameObjectHandler;
        // These subscriptions are removed again in OnDestroy, so the shared event lists do not
        // keep handlers of a destroyed bubble.
        God.Context.GetMenuEvents().OnClickMenu.Add(MenuHandler);
        ChatEventsEx.GetOnHideSecretMenu(God.Context.GetChatEvents()).Add(HideMenuHandler);
    }

    private void OnDestroy()
    {
        God.Context.GetMenuEvents().OnClickMenu.Remove(MenuHandler);
        ChatEventsEx.GetOnHideSecretMenu(God.Context.GetChatEvents()).Remove(HideMenuHandler);
    }

    private void ClickGameObjectHandler(GameObject obj)
    {
        ChatEventsEx.GetOnHideSecretMenu(God.Context.GetChatEvents()).Trigger(this, null);
    }

    void OnEnable()
    {
        menu.SetActive(false);
    }
    
    private void ClickHeadIconHandler(GameObject obj)
    {
        // Broadcasting first closes the menus of the other bubbles; the next line then opens this
        // one.
        ChatEventsEx.GetOnHideSecretMenu(God.Context.GetChatEvents()).Trigger(this, null);
        menu.SetActive(true);
    }

    /// <summary>
    /// Every bubble receives each menu click. Only the bubble whose menu is open runs the operation
    /// with its speaker's name, and all of them close their menus.
    /// </summary>
    private void MenuHandler(EventInfo<MenuEventArgs, object> info)
    {
        if (menu.activeSelf)
        {
            MenuTypes.DoOperation(info.Args.MenuType, Message.Speaker.Name);
        }
        menu.SetActive(false);
    }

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
        title.GetComponent<ChatMessageTitleController>().Message = Message;
        headIcon.GetComponent<PlayerHeadController>().SetIcon(Message.Speaker.GetHeadID(), true);
        yield return null;
        // The title width is read after the yield and becomes the content's minimum width.
        contentContainer.GetComponent<ChatMessageContentController>().MinWidth = title.GetComponent<ChatMessageTitleController>().GetWidth();
        contentContainer.GetComponent<ChatMessageContentController>().Message = Message;
        UpdateLocation();
    }

    /// <summary>
    /// The background takes the content height and LineWidth + 30 as its width. Own messages sit
    /// left of the head icon: the container moves to head x - background width - 50, so a head at
    /// 300 with width 200 gives 50. The head icon is then centered vertically at -Height / 2. For
    /// other players' messages the icon stays at y 0.
    /// </summary>
    private void UpdateLocation()
    {
        Height = contentContainer.GetComponent<ChatMessageContentController>().Height;
        bg.GetComponent<UISprite>().height = Height;
        bg.GetComponent<UISprite>().width = contentContainer.GetComponent<ChatMessageContentController>().LineWidth + 30;
        if (Message.IsMyMessage())
        {
            container.GetComponent<UIWidget>().height = Height;
            container.transform.localPosition = new Vector2(headIcon.transform.localPosition.x - bg.GetComponent<UISprite>().width - 50, container.transform.localPosition.y);
            headIcon.transform.localPosition = new Vector2(headIcon.transform.localPosition.x, -Height / 2);
        }
        else
        {
            headIcon.transform.localPosition = new Vector2(headIcon.transform.localPosition.x, 0);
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
