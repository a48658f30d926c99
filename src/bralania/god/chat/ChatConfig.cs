using System;
using System.Collections;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

namespace bralania.god.chat
{
    public static class ChatAssetBundleName
    {
        public static readonly string CHAT = "Chat";
    }

    /// <summary>
    /// Wires the chat module: the channel and system notice domains, the chat server responses, the
    /// chat view and the handler that places it.
    /// </summary>
    class ChatConfig : Config
    {
        protected override IEnumerator ConfigDomainAsync()
        {
            // Registration runs through InvokeAsync. Failures are logged, then rethrown so setup
            // does not continue silently.
            Action action = () =>
            {
                try
                {
                    ChatChannelOwner channelOwner = new ChatChannelOwner();
                    channelOwner.InitChannel();
                    God.RegisterDomain(typeof(ChatChannelOwner), channelOwner);

                    God.RegisterDomain(typeof(ChatSystemNoticeModelOwner), new ChatSystemNoticeModelOwner());
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };

            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new ChatEventHandler());
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();

            God.Server.AddSOHandler(new ChatSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            // ChatPanel is not in the tree: it is named, as the other panels are, after its
            // controller (ChatController).
            God.ViewManager.Register(new View(ViewKeys.CHAT_VIEW, new PrefabViewRootLoader(ChatAssetBundleName.CHAT, "ChatPanel"), ViewType.PANEL));
        }
    }

    /// <summary>
    /// Places the chat panel under the default UI container when its root is loaded.
    /// </summary>
    class ChatEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onViewRootLoaded.Add(ViewLoadedHandler);
        }

        private void ViewLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.CHAT_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
        }
    }
}
