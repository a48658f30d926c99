/*
 * Sets up the fighter module. It adds the fighter event handler, registers the FighterOwner domain
 * and loads the fighter-related item models from config texts. It then adds the server reply
 * handler and registers three views. All model loading runs inside one delegate handed to
 * CommonUtil.InvokeAsync. Monster models are built by hand from a comma-separated list, and all of
 * them share one Lua object.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.formation;
using bralania.god.module.fighter;
using bralania.god.server;
using System;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
namespace bralania.god.fighter
{
	public class FighterConfig : Config
	{
		public FighterConfig()
		{
		}

		protected override void ConfigEventHandler()
		{
			base.ConfigEventHandler();
			God.AddEventHandler(new FighterEventHandler());
		}

		protected override IEnumerator ConfigDomainAsync()
		{
			God.RegisterDomain(typeof(FighterOwner), new FighterOwner());

			// Any exception from model loading is logged and then rethrown, so the failure still
			// reaches whatever awaits InvokeAsync.
			Action method = delegate
			{
				try
				{
					DomainUtil.AddItemModelsByText<GrowthModel>("GrowthModelConfig");

					DomainUtil.AddItemModelsByText<DramaFighterModel>("DramaFighterModelConfig");

					DomainUtil.AddItemModelsByText<GeneralModel>("GeneralModelConfig");

					DomainUtil.AddItemModelsByText<LordModel>("LordModelConfig");

					DomainUtil.AddItemModelsByText<TotemModel>("TotemModelConfig");

					Stopwatch sw = Stopwatch.StartNew();
					LuaClass LuaClass = LuaManager.Ins.LoadLuaClass("MonsterModel");
					// One Lua object is created here and handed to every monster model built
					// below.
					LuaObject lua = LuaClass.NewObject();
					string c = God.GetConfigText("MonsterModelInfoConfig");
					// The config text is a flat list of alternating id and name, so "101,A,102,B"
					// yields models 101 and 102. The list must hold an even number of items, or
					// datas[i + 1] runs past the end.
					string[] datas = c.Split(new char[]{','});
					for (int i = 0; i < datas.Length; i = i + 2)
					{
						int modelID = Convert.ToInt32(datas[i]);
						string name = datas[i + 1];
						FighterModel model = new PMonsterModel(modelID, name, lua);
						DomainUtil.ItemModelOwner.AddModel(model);
					}
					sw.Stop();
					// Reports the monster model build time in milliseconds as a warning.
					UnityEngine.Debug.LogWarning("处理[MonsterModel]用时 -->> " + sw.ElapsedMilliseconds + " 毫秒\n");
					DomainUtil.AddItemModelsByText<GodMonsterTeamModel>("MonsterTeamModelConfig");
				}
				catch (Exception ex)
				{
					UnityEngine.Debug.LogException(ex);
					throw;
				}

			};
			yield return CommonUtil.InvokeAsync(method);

		}

		protected override void ConfigSOHandler()
		{
			base.ConfigSOHandler();
			God.Server.AddSOHandler(new FighterSOHandler());
		}

		protected override IEnumerator ConfigViewAsync()
		{
			PrefabViewRootLoader callUILoader = new PrefabViewRootLoader("Fighter", "FighterCallTipsUI");
			// The receive view is registered as a BOX view; the general and totem views use the
			// default view type.
			God.ViewManager.Register(new View(ViewKeys.FIGHTER_RECEIVE_VIEW, callUILoader, ViewType.BOX));
			// Yields between registrations so the caller resumes on a later step rather than
			// registering all views in one go.
			yield return null;

			PrefabViewRootLoader generalUILoader = new PrefabViewRootLoader("Fighter", "GeneralUI");
			God.ViewManager.Register(new View(ViewKeys.GENERAL_VIEW, generalUILoader));
			yield return null;

			PrefabViewRootLoader TotemUILoader = new PrefabViewRootLoader("Fighter", "TotemUI");
			God.ViewManager.Register(new View(ViewKeys.TOTEM_VIEW, TotemUILoader));
		}
	}
}
