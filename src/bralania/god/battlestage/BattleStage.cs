/*
 * Presentation side of a battle: battle motions are grouped into passages, queued, and played one
 * at a time by a looping fiber. ProcessMotion appends motions to the last passage and starts a new
 * one after each PASSAGE_END; the loop plays the front passage only once it reports Ready.
 * CreateBattle builds the stage battlefield and starts the loop, Pause and Resume suspend and
 * resume that fiber and raise stage events, and CloseBattle stops it and disposes everything.
 * Asset bundle names for stage resources are defined alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.battle;
using bralania.god.common;
using bralania.god.skill;
using dto;
using UnityEngine;

namespace bralania.god.battlestage
{
	public class BattleStage : AbstractElement
	{
		private StageBattlefield battlefield;
		private StageElementManager elementManager;
		
		/// <summary>
		/// Ordered passages waiting to play; the last entry is the one still receiving motions.
		/// CloseBattle sets it to null.
		/// </summary>
		private LinkedList<Passage> passageQueue = new LinkedList<Passage> ();
		private Passage currPassage;

		private bool paused;

		/// <summary>
		/// Fiber ID of Loop; zero after CloseBattle.
		/// </summary>
		private uint loopID;

		private BattleStage ()
		{
		}

		public static BattleStage Create ()
		{
			BattleStage battleStage = new BattleStage ();
			battleStage.elementManager = StageElementManager.Create ();
			return battleStage;
		}

		public StageBattlefield Battlefield { 
			get {
				return battlefield;
			}
		}

		public StageElementManager ElementManager { 
			get {
				return elementManager;
			}
		}

		public void CreateBattle (BattlefieldDTO dto)
		{
			battlefield = StageBattlefield.Create (dto);
			God.Events.BattleStage.onStageCreated.Trigger (this, null);

			// The stage-created event fires before the loop starts.
			loopID = God.RunFiber (Loop(), 0);
		}

		public void CloseBattle ()
		{
			// The fiber is stopped first so Loop cannot start a passage while passages are being
			// disposed.
			God.StopFiber (loopID);
			loopID = 0;
			paused = false;
			God.IsInBattle = false;

			if (currPassage != null) {
				currPassage.Dispose ();
				currPassage = null;
			}
			
			foreach (Passage p in passageQueue) {
				p.Dispose ();
			}
			passageQueue.Clear ();
			// With the queue null, any later ProcessMotion call returns immediately.
			passageQueue = null;

			God.Events.BattleStage.onStageClosed.Trigger (this, null);
			battlefield.Dispose ();
			battlefield = null;

			elementManager.Dispose ();
			elementManager = null;
		}

		public void ProcessMotion (BattleMotion motion)
		{
			// Motions that arrive after CloseBattle are dropped.
			if (passageQueue == null)
				return;
			
			Passage currentPassage;
			if (passageQueue.Count == 0) {
				currentPassage = Passage.Create (battlefield);
				passageQueue.AddLast (currentPassage);
			} else {
				currentPassage  = passageQueue.Last.Value;
			}
			
			currentPassage.AddMotion (motion);
			// PASSAGE_END closes the current passage and opens an empty one; motions A, END, B
			// give the passages [A, END] and [B].
			if (motion.Type == BattleMotionType.PASSAGE_END) {
				currentPassage.MotionEnd ();
				passageQueue.AddLast (Passage.Create (battlefield));
			}
		}

		public void Pause ()
		{
			// Guarded so repeated calls raise the event only once; Resume uses the same guard.
			if (!paused) {
				paused = true;
				God.PauseFiber (loopID);
				God.Events.BattleStage.onBattlePaused.Trigger (battlefield, null);
			}
		}

		public void Resume ()
		{
			if (paused) {
				paused = false;
				God.ResumeFiber (loopID);
				God.Events.BattleStage.onBattleResumed.Trigger (battlefield, null);
			}
		}

		public bool IsPausing { 
			get {
				return paused;
			}
		}

		private IEnumerator Loop ()
		{
			while (true) {
				// The passage being played is kept in the field so CloseBattle can dispose it
				// mid-play.
				if (this.PopPassage (out currPassage)) {
					yield return currPassage.Start ();
					currPassage.Dispose ();
					currPassage = null;
				} else {
					// Checks again every 0.2 seconds while nothing is ready.
					yield return new WaitForSeconds (0.2f);
				}
			}
		}

		private bool PopPassage (out Passage result)
		{
			// Only the front passage is checked, so a ready passage behind an unready first one
			// keeps waiting.
			if (passageQueue.Count > 0 && passageQueue.First.Value.Ready) {
				result = passageQueue.First.Value;
				passageQueue.RemoveFirst ();
				return true;
			} else {
				result = null;
				return false;
			}
		}
	}

    public class BattleStageAssetBundleName
    {
        // 战场的基本元素
        public static readonly string BASIC = "BattleFieldRoot";
		// 战场中的界面API
		public static readonly string BATTLE_UI = "BattleUI";
        // 主公技
		public static readonly string UNIQUE_SKILL = "BattleUniqueSkill";

        // 阴影
        public static readonly string AVATAR_SHADOW = "AvatarShadow";
    }
}
