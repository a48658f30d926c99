/*
 * Drama step that asks the drama battle manager to create a battle for the configured battlefield
 * ID, then waits one frame before finishing.
 */
using System.Collections;
using bralania.god.battlestage;
using UnityEngine;
using bralania.god.common;

namespace bralania.god.drama
{
	public class CreateBattleDramaAction : DramaAction
	{
		private DramaActionParam.CreateBattleParam param;

		private CreateBattleDramaAction(){}

		public static CreateBattleDramaAction Create(DramaActionParam.CreateBattleParam param)
		{
			return new CreateBattleDramaAction
			{
				param = param
			};
		}

		public override IEnumerator Run ()
		{
		    God.DramaBattleManager.CreateBattle(param.BattlefieldID);
			yield return null;
		}

		/// <summary>
		/// Skipping creates no battle, so later steps that need a battle stage will not find one.
		/// </summary>
		public override void Skip ()
		{
		   
		}
	}
}
