/*
 * Runs one local battle at a time. CreateBattle builds the battlefield, stage, recorder and flow
 * in that order and starts the flow. Close tears them down, which lets a new battle be created.
 */
using UnityEngine;
using dto;
using System;
using System.IO;
using bralania.core;
using bralania.god.basal;
using bralania.god.battlestage;

namespace bralania.god.battle {
public class LocalBattleService : Service {

	private BattleRecorder recorder;

	private BattleStage stage;

	private Battlefield battlefield;

	private BattleFlow flow;
	
	public LocalBattleService() {}
	
	public void CreateBattle(BattlefieldDTO battlefieldDTO) {
		// A second call while a battle is open only logs a warning.
		if(battlefield != null) {
			Debug.LogWarning("同时只能进行一场战斗!");
			return;
		}
		BattleUtil.ResetBuffID();
		this.battlefield = BattlefieldBuilder.Create()
			.SetBattlefieldDTO(battlefieldDTO)
			.Build();
		
		this.stage = BattleStage.Create();
		God.AddElement(typeof(BattleStage), this.stage);
		
		this.recorder = BattleRecorder.Create(battlefield, battlefieldDTO, stage);
		
		this.flow = BattleTypes.CreateBattleFlow(battlefield.Type, battlefield, stage);
		
		this.flow.Start(null);
	}
	
	public void Close() {
		// Close needs an open battle, or these fields are null and it throws.
		flow.Dispose();
		flow = null;
		
		recorder.Dispose();
		recorder = null;
		
		battlefield.Dispose();
		battlefield = null;

		stage.CloseBattle();
		
		God.RemoveElement<BattleStage>(typeof(BattleStage));
		stage.Dispose();
		stage = null;
	}
	
}
}
