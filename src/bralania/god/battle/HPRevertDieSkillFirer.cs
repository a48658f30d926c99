/*
 * Heals after killing blows. After each attacked bout whose target is no longer alive, a ValidPro
 * roll decides whether targets from the releaser's live formation are cured by RevertHPPCT
 * ten-thousandths of the bout's current harm.
 */
using UnityEngine;
using bralania.god.skill;

namespace bralania.god.battle
{
	public class HPRevertDieSkillFirer : SkillFirer
	{
		private SkillAttrEx AttrEx
		{
			get
			{
				return Skill.AttrEx;
			}
		}

		protected override void BeforeRelease()
		{

		}

		protected override void BeforeAttack(FireBout bout)
		{

		}

		protected override void AfterAttack(FireBout bout)
		{
			if (CheckValid(bout))
			{
				int revertHP = (int)(bout.CurrHarm * AttrEx.RevertHPPCT / 10000.0f);
				var targetItor = AttrEx.TargetType.SelectTargets(Releaser, ReleaserFormation.LiveBattlerList, AttrEx.TargetNum);
				while (targetItor.MoveNext())
				{
					targetItor.Current.Cured(revertHP, this, bout);
				}
				targetItor.Dispose();
			}
		}

		protected override void AfterRelease()
		{
			
		}

		/// <summary>
		/// A living target returns false without rolling. Example: if the target is dead and the
		/// roll hits, harm 800 at 5000 gives (int)(800*5000/10000) = 400 per healed battler.
		/// </summary>
		private bool CheckValid(FireBout bout)
		{
			if (!bout.Target.Live)
			{
				return BattleUtil.ProJudge(AttrEx.ValidPro);
			}
			return false;
		}
	}
}
