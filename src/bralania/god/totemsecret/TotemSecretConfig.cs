/*
 * Sets up the totem secret module through the Config overrides. It loads the item models from the
 * TotemSecretGuardModelConfig text and registers a TotemSecretOwner domain. It then adds the event
 * handler and the server-response handler, and registers the view with a loader for the panel
 * bundle.
 */
using System;
using System.Collections;
using UnityEngine;
using bralania.god.basal;
using bralania.core;
using bralania.god.common;

namespace bralania.god.totemsecret
{
	class TotemSecretConfig : Config
	{
		protected override IEnumerator ConfigDomainAsync ()
		{
			Action action = () => {
				try {
					DomainUtil.AddItemModelsByText<TotemSecretModel> ("TotemSecretGuardModelConfig");
					God.RegisterDomain (typeof (TotemSecretOwner), new TotemSecretOwner ());
				} catch (Exception error) {
					// The exception is logged, then rethrown rather than swallowed.
					Debug.LogException (error);
					throw;
				}
			};
			yield return action.InvokeAsync ();
		}

		protected override void ConfigEventHandler ()
		{
			base.ConfigEventHandler ();
			God.AddEventHandler (new TotemSecretEventHandler ());

		}

		protected override void ConfigSOHandler ()
		{
			base.ConfigSOHandler ();
			God.Server.AddSOHandler (new TotemSecretSOHandler ());
		}

		protected override void ConfigView ()
		{
			base.ConfigView ();
			var root1 = new PrefabViewRootLoader (TotemSecretAssetBundleName.TOTEMSECRET_PANEL,TotemSecretAssetBundleName.TOTEMSECRET_PANEL);
			God.ViewManager.Register (new View (ViewKeys.TOTEMSECRET_VIEW, root1));
		}
	}
}
