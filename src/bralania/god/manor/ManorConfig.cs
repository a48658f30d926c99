/*
 * Sets up the manor module: asset bundle names, an event handler added when events are configured,
 * and two domain owners registered through CommonUtil.InvokeAsync during domain setup.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.manor;
using UnityEngine;
using System;

	namespace bralania.god.manor
	{
		public class ManorAssetBundleName
		{
			public static readonly string BASIC = "Manor";
			
			public static readonly string UI = "ManorUI";
		}
		public class ManorConfig : bralania.god.basal.Config
		{
			protected override void ConfigEventHandler ()
			{
				// The base configuration runs before the manor handler is added.
				base.ConfigEventHandler ();
								
				God.AddEventHandler (new ManorEventHandler ());
			}

			protected override IEnumerator ConfigDomainAsync ()
			{
				// Both domains are registered inside this action, which is passed to InvokeAsync.
				Action act = () => {
					God.RegisterDomain (typeof(ManorActivityOwner), new ManorActivityOwner ());
					God.RegisterDomain (typeof(BuildingBubbleInfoOwner), new BuildingBubbleInfoOwner ());
				};

				yield return CommonUtil.InvokeAsync (act);
			}
		}
		
		public class ManorEventHandler : bralania.god.basal.GodEventHandler
		{
			private GameObject UIContainer;
			
			protected override void AfterAdded ()
			{
				base.AfterAdded ();
			}
		}
}
