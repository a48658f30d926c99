/*
 * Pairs an HP value with a list of awards and can only be built through Create. Compare orders by
 * HP ascending, so a sorted list runs from lowest HP to highest.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.battle {
public class DropAward : Comparer<DropAward> {
	
	private int hp;
	
	private List<Award> awardList;
	
	private DropAward() {}
	
	public static DropAward Create(int hp, List<Award> awardList) {
		return new DropAward {
			hp = hp,
			awardList = awardList
		};
	}
	
	public int HP {
		get {
			return hp;
		}
	}
	
	public IList<Award> AwardList {
		get {
			return awardList;
		}
	}
	
	public override int Compare(DropAward x, DropAward y) {
		return x.hp - y.hp;
	}
}
}
