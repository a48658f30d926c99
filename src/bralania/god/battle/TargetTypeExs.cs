/*
 * Lazily yields targets for a TargetTypeEx: SELF yields only the releaser, ANY yields the first
 * num battlers in collection order, ALL yields every battler, and any other value yields nothing.
 */
using System.Collections.Generic;
using bralania.god.common;

namespace bralania.god.battle
{
	public static class TargetTypeExs
	{
		public static IEnumerator<Battler> SelectTargets(this TargetTypeEx self, Battler releaser, ICollection<Battler> targets, int num)
		{
			switch (self)
			{
				case TargetTypeEx.SELF:
					yield return releaser;
					break;
				case TargetTypeEx.ANY:
					int currNum = 0;
					foreach (var target in targets)
					{
						yield return target;
						currNum++;
						// The count is checked after yielding, so a num of 0 or less still yields
						// one battler; num 2 over three battlers yields two.
						if (currNum >= num)
						{
							break;
						}
					}
					break;
				case TargetTypeEx.ALL:
					foreach (var target in targets)
					{
						yield return target;
					}
					break;
			}
		}
	}
}
