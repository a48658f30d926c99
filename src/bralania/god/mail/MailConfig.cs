/*
 * Configures the mail module for the framework. It adds the mail event handler, registers the
 * MailModelOwner and MailOwner domains, adds the server handler for mail responses and registers
 * the mail panel view. Each override except ConfigDomainAsync calls its base first.
 */
using System;
using System.Collections;
using bralania.god.common;
using bralania.god.basal;

namespace bralania.god.mail
{
    class MailConfig : Config
    {
        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();

            God.AddEventHandler(new MailEventHandler());
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            // Domain registration runs inside CommonUtil.InvokeAsync. An exception is logged and
            // then rethrown, so the failure still reaches the caller.
            Action action = () =>
            {
                try
                {
                    God.RegisterDomain(typeof(MailModelOwner), new MailModelOwner());
                    God.RegisterDomain(typeof(MailOwner), new MailOwner());
                }catch(Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };

            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();

            God.Server.AddSOHandler(new MailSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            ViewRootLoader viewRootLoader = new PrefabViewRootLoader(MailAssetBundleName.MAIL, "MailPanel");
            God.ViewManager.Register(new View(ViewKeys.MAIL_VIEW, viewRootLoader, ViewType.PANEL).SetAttr("NO_BG", true));
        }
    }
}
