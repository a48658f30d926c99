/*
 * Shared stage constants and helpers: scale factors for the battle scene and the lord skill
 * handle, a conversion from battle positions to stage positions, and a read-only struct that
 * describes a point a formation-round task passes through.
 */
using bralania.core;
using bralania.god.battle;
using bralania.god.common;
using bralania.god.skill;
using dto;
using UnityEngine;

namespace bralania.god.battlestage
{
	public static class BattleStageUtil
	{
		/// <summary>
        /// 战场场景的缩放比例
        /// </summary>
        public const float GLOBAL_SCALE = 1f;
		/// <summary>
		/// 主公技手柄的相对缩放比例
		/// </summary>
		public const float UNIQUE_SKILL_SCALE = 1.3f;

		/// <summary>
		/// Stage positions are offset by Position.ONE from battle positions; BattlerEffectTarget
		/// applies this conversion before looking up avatar points.
		/// </summary>
		public static Position ToStagePosition (Position p)
		{
			return p - Position.ONE;
		}
	}

	/// <summary>
	/// 阵型轮中某个任务所经过的位置
	/// </summary>
	public struct StagePointInfo
	{
		/// <summary>
		/// Fields are set only by the constructor, so a value never changes after creation.
		/// </summary>
		private Vector3 originalLocation;
		private Vector3 pixelsPreUnit;
		private Vector3 scale;
		private float centerDistance;
		private float angle;

		public StagePointInfo (Vector3 original, Vector3 pixelsPreUnit, Vector3 scale, float centerDistance, float angle)
		{
			this.originalLocation = original;
			this.pixelsPreUnit = pixelsPreUnit;
			this.scale = scale;
			this.centerDistance = centerDistance;
			this.angle = angle;
		}

		public Vector3 OriginalLocation { 
			get {
				return originalLocation;
			}
		}

		public Vector3 PixelsPreUnit {
			get {
				return pixelsPreUnit;
			}
		}

		public Vector3 Scale {
			get {
				return scale;
			}
		}

		public float CenterDistance {
			get {
				return centerDistance;
			}
		}

		public float Angle {
			get {
				return angle;
			}
		}
	}
}
