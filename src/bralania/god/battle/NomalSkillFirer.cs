/*
 * All four hooks are empty, so Release only runs the base bout loop and the releaser's
 * notifications.
 */
using UnityEngine;
using bralania.god.skill;

namespace bralania.god.battle
{
	public class NomalSkillFirer : SkillFirer
	{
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

		}
	}
}
