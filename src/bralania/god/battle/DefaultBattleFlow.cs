/*
 * Drives one battle as a coroutine. It creates the battlefield, then for each wave it waits for
 * stage events, may let the player's lord pick a skill under a countdown, and calls Fight until
 * the report says the battle ended. After the last wave it finishes, restores the time scale and,
 * outside drama battles, requests settlement from the server before opening the result view.
 * Handlers for skill selection, pause and resume are subscribed in the constructor and removed in
 * Dispose. Waiting times come from properties read once at construction, with separate auto and
 * manual values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.basal;
using bralania.god.server;
using bralania.god.common;
using UnityEngine;
using dto;

namespace bralania.god.battle
{
	public class DefaultBattleFlow : BattleFlow
	{

		/// <summary>
		/// Stage event hub shared with the stage; every handler added here or in SelectSkill is
		/// detached in Dispose.
		/// </summary>
		private GodEvents.BattleStageEvents bse;
		/// <summary>
		/// Set by HandleOnSkillSelected when the self lord picks a skill; reset at the start of
		/// each SelectSkill wait, and setting it ends that wait early.
		/// </summary>
		private bool skillSelected;

		/// <summary>
		/// Countdown lengths that SelectSkill lowers by one for each elapsed interval of more than
		/// a second; the round pair is used after the first wave and the battle pair for the first
		/// wave.
		/// </summary>
		private int roundWaittingTimeAuto;
		private int roundWaittingTimeManual;

		private int battleWaittingTimeAuto;
		private int battleWaittingTimeManual;

		public DefaultBattleFlow (Battlefield battlefield, BattleStage stage) : base (battlefield, stage)
		{
			this.bse = God.Events.BattleStage;
			this.bse.onSkillSelected.Add (OnSkillSelected);
			this.bse.onBattlePaused.Add (OnBattlePaused);
			this.bse.onBattleResumed.Add (OnBattleResumed);

			Properties properties = God.GetPValue ();
			this.roundWaittingTimeAuto = properties.GetInt ("ROUND_WAITING_TIME_AUTO");
			this.roundWaittingTimeManual = properties.GetInt ("ROUND_WAITING_TIME_MANUAL");
			this.battleWaittingTimeAuto = properties.GetInt ("BATTLE_WAITING_TIME_AUTO");
			this.battleWaittingTimeManual = properties.GetInt ("BATTLE_WAITING_TIME_MANUAL");
		}

		/// <summary>
		/// Re-read on each access, so a change of the auto setting during a wait is seen by
		/// SelectSkill.
		/// </summary>
		private bool IsAutoBattle {
			get {
				StageBattlefield stageBattlefield = this.Stage.Battlefield;
				return God.BattleSetting.IsAutoBattle (stageBattlefield.Type);
			}
		}

		private int RoundWaittingTime {
			get {
				if (this.IsAutoBattle) {
					return this.roundWaittingTimeAuto;
				} else {
					return this.roundWaittingTimeManual;
				}
			}
		}

		private int BattleWaittingTime {
			get {
				if (this.IsAutoBattle) {
					return this.battleWaittingTimeAuto;
				} else {
					return this.battleWaittingTimeManual;
				}
			}
		}

		/// <summary>
		/// Drama battles never prompt; otherwise a prompt needs a self lord that exists and has HP
		/// above zero.
		/// </summary>
		private bool NeedSelectSkill {
			get {
				if (Battlefield.Type == BattleType.DRAMA)
					return false;

				StageBattler selfLord = Stage.Battlefield.SelfLord;
				return selfLord != null && selfLord.HP > 0;
			}
		}

		protected override IEnumerator Run ()
		{
			// Each Battlefield call is followed by a wait for its matching stage event, so the
			// logic does not run ahead of the stage's presentation.
			this.Battlefield.Create ();
			yield return Catcher.ForEvent (bse.onBattleCreated);
			// Battle speed is applied only while fighting; ResetTimeScale after finishing undoes
			// it.
			God.TimeScale = God.BattleSetting.Speed.Speed;

			// Counts waves so the first one can use the battle waiting time and always show its
			// timer.
			int wave = 0;
			while (this.Battlefield.NextBattle ()) {
				yield return  Catcher.ForEvent (bse.onReadyToStartBattle);

				wave++;
				if (this.NeedSelectSkill) {
					// 可以选择技能的都必须要有主公
					if (wave == 1) {
						// First wave: the timer is always shown and the battle waiting time is
						// used, even in auto mode.
						yield return SelectSkill (true, this.IsAutoBattle, this.BattleWaittingTime);
					} else {
						// Later waves show the timer only in manual mode and use the round waiting
						// time.
						yield return SelectSkill (!this.IsAutoBattle, this.IsAutoBattle, this.RoundWaittingTime);
					}
				}

				this.Battlefield.Start ();
				yield return Catcher.ForEvent (bse.onBattleStart);

				while (true) {
					// Each Fight result is yielded until it completes; its report says whether a
					// round or the whole battle ended.
					CResult<WheelReport> fightResult = this.Battlefield.Fight ();
					yield return fightResult;
					WheelReport report = fightResult.Result;

					// A battle end leaves the inner loop so NextBattle can move to the next wave
					// or end the outer loop.
					if (report.BattleEnd) {
						break;
					}
					if (report.RoundEnd) {
						yield return Catcher.ForEvent (bse.onRoundEnd);     // 当阵型轮结束时触发
						if (this.NeedSelectSkill) {
							yield return this.SelectSkill (!this.IsAutoBattle, this.IsAutoBattle, this.RoundWaittingTime);
						} else {
							yield return null;
						}
					}
				}
			}


			this.Battlefield.Finish ();
			yield return Catcher.ForEvent (bse.onBattleFinished);
            Stage.Battlefield.Root.CloseWidgetUIView();
            God.ResetTimeScale ();

			// Drama battles skip server settlement and the result screen.
			if (Battlefield.Type != BattleType.DRAMA) {
                yield return RequestSettle();
			}
		}

		/// <summary>
		/// Removes every handler this flow can add, including HandleOnSkillSelected, which is still
		/// attached if disposal happens during a skill wait.
		/// </summary>
		public override void Dispose ()
		{
			base.Dispose ();
			bse.onSkillSelected.Remove (OnSkillSelected);
			bse.onSkillSelected.Remove (HandleOnSkillSelected);
			bse.onBattlePaused.Remove (OnBattlePaused);
			bse.onBattleResumed.Remove (OnBattleResumed);
		}

		private void OnBattlePaused (EventInfo<object, StageBattlefield> e)
		{
			this.Pause ();
		}

		private void OnBattleResumed (EventInfo<object, StageBattlefield> e)
		{
			this.Resume ();
		}

		/// <summary>
		/// Passes the lord's chosen skill from the stage model to the logic battler at the same
		/// camp and position in the current formation; if no battler is found there, nothing
		/// happens.
		/// </summary>
		private void OnSkillSelected (EventInfo<object, StageBattler> e)
		{
			StageBattler selectedSkillBattler = e.Sender;
			Battler battler = this.Battlefield.GetCurrFormation (selectedSkillBattler.Camp).GetBattler (selectedSkillBattler.Position);
			if (battler != null) {
				battler.SelectSkill (selectedSkillBattler.SelectedSkill.ID);
			}
		}

		/// <summary>
		/// Waits until the self lord selects a skill, the countdown drops below zero, or auto mode
		/// is switched on during a manual wait, and makes a default choice if nothing was selected.
		/// show controls the on-screen timer; autoBattle is the mode captured when the wait
		/// started.
		/// </summary>
		private IEnumerator SelectSkill (bool show, bool autoBattle, int waitTime)
		{
			StageBattlefield stageBattlefield = this.Stage.Battlefield;
			BattlefieldRoot battlefieldRoot = stageBattlefield.Root;

			StageBattler selfLord = stageBattlefield.SelfLord;

			this.skillSelected = false;
			// Attached only for this wait and removed again after the loop.
			this.bse.onSkillSelected.Add (HandleOnSkillSelected);

			stageBattlefield.OnWaitSelectSkillStart ();
            if (show) {
                battlefieldRoot.ShowWaitingTime();
                battlefieldRoot.UpdateWaitingTime(waitTime);
            }

			int remaining = waitTime;
			// Uses unscaled time so battle speed and TimeScale do not change the countdown.
			float lastTime = Time.unscaledTime;
			while (remaining >= 0 && !skillSelected) {
				// Pausing holds the loop here; lastTime is not moved, but at most one unit is
				// subtracted per step, so a long pause costs at most one unit.
				while (this.Stage.IsPausing) {
					yield return null;
				}
				yield return null;
				float nowTime = Time.unscaledTime;
				float t = Time.unscaledTime - lastTime;
				// Clamp01 caps the step at 1, so each time more than a second has passed exactly
				// one is subtracted; with waitTime 10 the loop ends when remaining reaches -1,
				// after eleven such steps.
				if (t > 1) {
					remaining -= (int)Mathf.Clamp01 (t);
					lastTime = nowTime;
					if (show) {
						battlefieldRoot.UpdateWaitingTime (remaining);
					}
				}

				// Entering auto mode during a manual wait ends it at once; leaving auto mode during
				// an auto wait keeps waiting.
				if (autoBattle != this.IsAutoBattle) {
					if (!autoBattle)
						break;
				}
			}

			// The timer is hidden even when show was false.
			stageBattlefield.Root.HideWaitingTime ();
			this.bse.onSkillSelected.Remove (HandleOnSkillSelected);

			// On timeout, auto mode passes null to SelectSkill and manual mode falls back to the
			// normal skill; neither cancels auto battle.
			if (!skillSelected) {
				if (this.IsAutoBattle) {
					selfLord.SelectSkill (null, false);
				} else {
					selfLord.SelectNormalSkill (false);
				}
			}
		}

		/// <summary>
		/// Only a selection by the self lord ends the wait; selections by other battlers are
		/// ignored.
		/// </summary>
		private void HandleOnSkillSelected (EventInfo<object, StageBattler> e)
		{
			if (e.Sender == Stage.Battlefield.SelfLord) {
				this.skillSelected = true;
			}
		}

        /// <summary>
        /// Sends the battle finish data to BattleService and waits for the reply; AutoDispose is
        /// turned off and the catcher is disposed by hand only after its Response has been read.
        /// </summary>
        private IEnumerator RequestSettle()
        {
            var finishDTO = BattleUtil.CreateBattleFinishDTO(this.Battlefield);
            var c = Catcher.ForService();
            c.AutoDispose = false;
            God.GetService<BattleService>().Settle(finishDTO, c.Callback);
            yield return c;
            var response = c.Response;
            c.Dispose();

            // Music is chosen from the local grade, before the delay and regardless of the server
            // response.
            if (BattleMarks.IsWin(this.Battlefield.Grade()))
            {
                God.AudioManager.PlayMusic("BattleWinBGM", true, false);
            }
            else
            {
                God.AudioManager.PlayMusic("BattleFailBGM", true, false);
            }

            float showResultDelay = God.GetPValue().GetFloat("SHOW_RESULT_DELAY", 1f);
            yield return new WaitForSeconds(showResultDelay);

            // A null result DTO closes the local battle service instead of opening a result view.
            BattleResultDTO dto = response.GetDTO<BattleResultDTO>();
            if (dto != null)
            {
                BattleResult result = BattleResult.Create(dto);
                God.GetElement<BattleStage>().Battlefield.Root.OpenResultView(result);
            }
            else
            {
                God.GetService<LocalBattleService>().Close();
            }
        }

	}
}
