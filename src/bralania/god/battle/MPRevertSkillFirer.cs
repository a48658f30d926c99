/*
 * Restores MP once per release rather than once per bout. After all bouts, a ValidPro roll decides
 * whether each selected target in the releaser's live formation gains the flat RevertMP amount.
 */
using UnityEngine;
using bralania.god.skill;

namespace bralania.god.battle
{
	public class MPRevertSkillFirer : SkillFirer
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

		}

		protected override void AfterRelease()
		{
			if (CheckValid())
			{
				var targetItor = AttrEx.TargetType.SelectTargets(Releaser, ReleaserFormation.LiveBattlerList, AttrEx.TargetNum);
				while (targetItor.MoveNext())
				{
					targetItor.Current.AddMP(AttrEx.RevertMP, this);
				}
				targetItor.Dispose();
			}
		}

		private bool CheckValid()
		{
			return BattleUtil.ProJudge(AttrEx.ValidPro);
		}
	}
}
