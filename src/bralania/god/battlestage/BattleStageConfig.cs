/*
 * Registers a stage event handler for battle lifecycle events. On the first wave it pauses a drama
 * battle or otherwise shows the battle stage after closing menu views. On stage close it restores
 * the default UI, main camera and music. On later waves it moves to the next background music when
 * the defending team has a trigger for that wave.
 */
using System;
using bralania.core;
using bralania.god.common;
using bralania.god.skill;
using bralania.god.battle;
using UnityEngine;
using System.Collections;
using bralania.god.battlestage;
using bralania.god.basal;

namespace bralania.god.battlestage
{
	public class BattleStageConfig : Config
	{
		public BattleStageConfig ()
		{
		}

		protected override void ConfigEventHandler ()
		{
			God.AddEventHandler (new BattleStageEventHandler ());
		}

		protected override void ConfigOther ()
		{
		}
	}
}

class BattleStageEventHandler : GodEventHandler
{
	private LocalBattleService service;

	public BattleStageEventHandler ()
	{
	}

	protected override void AfterAdded ()
	{
		base.AfterAdded ();

		// 开始战斗后，出现战斗场景
		God.Events.BattleStage.onReadyToStartBattle.Add(e => {
			// Only the first wave switches scenes; later waves stay on the stage that is already
			// shown.
			if (e.Sender.CurrWaveNum == 1) {
				if (e.Sender.Type == BattleType.DRAMA){
					// Drama battles pause the stage here instead of showing it.
					God.GetElement<BattleStage>().Pause();
				}
				else {
					God.RunFiber (DelayShowStage (e.Sender), 0);
				}
				
			}
		});

		// 当战场资源关闭后，恢复到进入战场之前的状态
		God.Events.BattleStage.onStageClosed.Add (e => {
			GodUnityUtil.GetDefaultUIContainer().SetActive(true);
			// Same key as the CloseMainCamera call in DelayShowStage, which this undoes.
			God.ViewManager.OpenMainCamera ("SHOW_BATTLE_STAGE");
			God.AudioManager.StopCurrMusic ();
		});

		// 应该在开始战斗的时候播放战斗BGM，但这个BGM如果使用资源来获取的话，不方便本地战斗，所以在客户端管理了
		God.Events.BattleStage.onWillRunToStandingPoint.Add (e => {
			StageBattlefield battlefiled = e.Sender;
			// Music for the first wave starts in DelayShowStage, so this handler skips wave 1.
			if (battlefiled.CurrWaveNum != 1 && battlefiled.GetTeam(Camp.DEFEND).HasBGMTrigger(battlefiled.CurrWaveNum)) {
				battlefiled.NextBGM();
			}
		});
	}

	private IEnumerator DelayShowStage (StageBattlefield battlefield)
	{
		// CloseBattle sets this back to false.
		God.IsInBattle = true;
		yield return 2;

		yield return God.ViewManager.CloseView (ViewKeys.FORMATION_VIEW);
		if (God.ViewManager.IsOpened (ViewKeys.CHALLENGE_VIEW)) {
			yield return God.ViewManager.CloseView (ViewKeys.CHALLENGE_VIEW);

		}
		God.ViewManager.HideLoading ("LOADING_BATTLEFIELD");
		
		battlefield.NextBGM ();

		// Both of these are reversed by the onStageClosed handler.
		GodUnityUtil.GetDefaultUIContainer().SetActive(false);
		God.ViewManager.CloseMainCamera ("SHOW_BATTLE_STAGE");
		battlefield.Root.OpenWidgetUIView();
	}

	/// <summary>
	/// Fetched on first use and cached.
	/// </summary>
	private LocalBattleService Service {
		get {
			if (service == null) {
				service = God.GetService<LocalBattleService> ();
			}
			return service;
		}
	}
}
