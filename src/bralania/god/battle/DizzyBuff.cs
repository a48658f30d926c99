/*
 * Reads no statuses and registers no handlers; the base class alone drives it.
 */
namespace bralania.god.battle
{
	class DizzyBuff : GodBattleBuff
	{
		public DizzyBuff()
		{
		}

		protected override void SubInit()
		{

		}
	}
}
