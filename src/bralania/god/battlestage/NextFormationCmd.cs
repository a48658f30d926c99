using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Brings on the next formation of a camp: it becomes current and its avatars are loaded onto
	/// the stage.
	/// </summary>
	public class NextFormationCmd : StageCmd
	{
		private Camp camp;

		protected NextFormationCmd (Camp camp)
		{
			this.camp = camp;
		}

		public static NextFormationCmd Create (Camp camp)
		{
			return new NextFormationCmd (camp);
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.NextFormation (camp);
			foreach (StageBattler battler in battlefield.GetCurrFormation (camp).GetBattlerList ()) {
				yield return battler.LoadAvatar ();
			}
		}
	}
}
