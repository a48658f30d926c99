/*
 * A SELF target resolves to the caller's own camp and every other target to the opposite camp.
 * GetEnemyCamp and GetHostile give the same result. ATTACK has attack priority 1 and every other
 * camp 0.
 */
using bralania.god.skill;

namespace bralania.god.battle {
public static class Camps {
	public static Camp GetTargetCamp(this Camp self, SkillTarget target) {
		if(target == SkillTarget.SELF) {
			return self;
		}
		return self.GetEnemyCamp();
	}
	
	public static Camp GetEnemyCamp(this Camp self) {
		if(self == Camp.ATTACK) {
			return Camp.DEFEND;
		} else {
			return Camp.ATTACK;
		}
	}
	
	public static Camp GetHostile(this Camp self) {
		//对立阵营
		if(self == Camp.ATTACK) {
			return Camp.DEFEND;
		} else {
			return Camp.ATTACK;
		}
	}
	
	public static int GetAttackPriority(this Camp self) {
		if(self == Camp.ATTACK) {
			return 1;
		} else {
			return 0;
		}
	}
}
}
