using bralania.god.formation;

namespace bralania.god.fighter
{
	// 战斗状态
	public class FightStatus
	{
		// 阵位
		public FormationID FormationID {get; set;}
		
		// 当前血量
		public long CurrentHP {get; set;}
		
		// 当前魔量
		public long CurrentMP {get; set;}

		// 是否已死
		public bool Dead { get; set; }

		// 死亡回合数
		public int DeadTime { get; set; }
	}
}
