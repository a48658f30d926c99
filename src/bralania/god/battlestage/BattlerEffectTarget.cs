/*
 * Describes where an effect lands on a battler: the battler, its camp, a target position type and
 * the battlefield's point area. GetTargetPos gives the avatar's own local position for TARGET, and
 * otherwise a point-area point for the derived stage position, together with the avatar's
 * transform.
 */
using UnityEngine;
using bralania.core;
using bralania.god.common;
using bralania.god.battle;
using bralania.god.skill;

namespace bralania.god.battlestage
{
	public class BattlerEffectTarget
	{
		private Camp camp;
		private StageBattler battler;
		private TargetPosType posType;
		private StagePointArea spa;

		private BattlerEffectTarget ()
		{
		}

		public Camp Camp {
			get {
				return camp;
			}
		}

		public bool GetTargetPos (out Vector3 pos, out Transform transform)
		{
			Avatar avatar = battler.Avatar;
			// Without an avatar nothing can be placed, so the outputs are zeroed and false is
			// returned.
			if (avatar != null) {
				if (posType == TargetPosType.TARGET) {
					pos = avatar.LocalPostion;
				} else {
					pos = new Vector3 ();
					// The position is derived from the type and the battler's position, then
					// shifted into stage coordinates before the lookup.
					Position p = TargetPosTypes.GetPosition (posType, battler.Position);
					spa.GetAvatarPoint (camp, BattleStageUtil.ToStagePosition (p), ref pos);
				}
				transform = avatar.AvatarView.transform;
				return true;
			} else {
				pos = Vector3.zero;
				transform = null;
				return false;
			}
		}

		public StageBattler Battler {
			get {
				return battler;
			}
		}

		public static BattlerEffectTarget Create (StageBattlefield battlefield, StageBattler battler, TargetPosType targetPosType)
		{
			// The camp is taken from the battler at creation.
			return new BattlerEffectTarget () {
				spa = battlefield.PointArea,
				camp = battler.Camp,
				battler = battler,
				posType = targetPosType
			};
		}
	}
}
