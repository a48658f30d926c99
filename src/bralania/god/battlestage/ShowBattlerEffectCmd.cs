using System.Collections;
using bralania.core;
using bralania.god.basal;
using bralania.god.skill;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Plays an effect between battlers: point 0 is the releaser, 1 the target, 2 and 3 its left
	/// and right neighbours; a missing battler leaves its point empty. The effect is mounted by
	/// the target (the releaser when there is none), mirrored for the defending side, and handed
	/// back once it has played; the command itself ends at the effect's end or its timeout.
	/// </summary>
	public class ShowBattlerEffectCmd : TimeoutCmd
	{
		private EffectModel model;
		private BattlerEffectTarget releaser;
		private BattlerEffectTarget target;
		private BattlerEffectTarget left;
		private BattlerEffectTarget right;

		protected ShowBattlerEffectCmd (int delay, int timeout, EffectModel model, BattlerEffectTarget releaser,
			BattlerEffectTarget target, BattlerEffectTarget left, BattlerEffectTarget right) : base (delay, timeout)
		{
			this.model = model;
			this.releaser = releaser;
			this.target = target;
			this.left = left;
			this.right = right;
		}

		public static ShowBattlerEffectCmd Create (int delay, int timeout, EffectModel model, BattlerEffectTarget releaser,
			BattlerEffectTarget target, BattlerEffectTarget left, BattlerEffectTarget right)
		{
			return new ShowBattlerEffectCmd (delay, timeout, model, releaser, target, left, right);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			BattlerEffectTarget mount = target != null ? target : releaser;
			if (model == null || mount == null) {
				yield break;
			}
			EffectParam param = new EffectParam ();
			param.Mirror = releaser != null && releaser.Camp == bralania.god.battle.Camp.DEFEND;
			param.IsNoReversal = model.IsNoReversal;
			BattlerEffectTarget[] points = { releaser, target, left, right };
			for (int i = 0; i < points.Length; i++) {
				Vector3 pos;
				Transform transform;
				if (points [i] != null && points [i].GetTargetPos (out pos, out transform)) {
					param.SetPos (i, pos);
					param.SetTarget (i, transform);
				}
			}
			for (int i = 0; i < model.AudioNameList.Count; i++) {
				param.AddAudio (model.AudioNameList [i], model.AudioDelayList [i]);
			}

			var fiber = Fiber.ForEnumerator (God.CurrBattleStage.ElementManager.LoadEffect (model));
			yield return fiber;
			Effect effect;
			fiber.TakeReturn<Effect> (out effect);
			if (effect == null) {
				yield break;
			}
			effect.Show (battlefield.Root, model.MountPoint.ToStageLayer (mount));
			CResult result = effect.Play (param);
			// The command waits for the effect, but no longer than its timeout when it has one;
			// an effect still playing then is handed back once it ends.
			float start = Time.time;
			while (result != null && !result.IsFinished && (Timeout <= 0 || Time.time - start < Timeout / 1000f)) {
				yield return null;
			}
			if (result != null && !result.IsFinished) {
				God.RunFiber (BackWhenDone (effect, result));
			} else {
				Back (effect);
			}
		}

		private static IEnumerator BackWhenDone (Effect effect, CResult result)
		{
			while (!result.IsFinished) {
				yield return null;
			}
			Back (effect);
		}

		private static void Back (Effect effect)
		{
			effect.Stop ();
			if (God.CurrBattleStage != null) {
				God.CurrBattleStage.ElementManager.Back (effect);
			}
		}
	}
}
