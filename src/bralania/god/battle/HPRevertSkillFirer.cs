/*
 * After every attacked bout, a ValidPro roll decides whether a share of the bout's current harm is
 * returned as healing to targets chosen from the releaser's live formation.
 */
using UnityEngine;
using bralania.god.skill;

namespace bralania.god.battle
{
	public class HPRevertSkillFirer : SkillFirer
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
				// RevertHPPCT is in ten-thousandths: harm 800 at 5000 gives 400, and the integer
				// cast drops any fraction.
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

		private bool CheckValid(FireBout bout)
		{
			return BattleUtil.ProJudge(AttrEx.ValidPro);
		}
	}
}
