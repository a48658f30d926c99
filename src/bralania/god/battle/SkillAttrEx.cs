/*
 * Holds extra skill settings read by the revert firers. The constructor is private and no member
 * writes the fields, so every instance keeps the initial values below.
 */
using bralania.god.common;
using bralania.god.skill;
using UnityEngine;

namespace bralania.god.battle
{
	public class SkillAttrEx
	{
		private int validPro = 10000;
		private int validLimit = -1;
		private TargetTypeEx targetType = TargetTypeEx.SELF;
		/// <summary>
		/// Caps how many battlers TargetTypeEx.ANY selects.
		/// </summary>
		private int targetNum = 2;
		private int revertMP = 100;
		/// <summary>
		/// The HP revert firers divide this by 10000, so 5000 returns half of the bout's harm.
		/// </summary>
		private int revertHPPCT = 5000;

		private SkillAttrEx()
		{
			
		}
		
		public static SkillAttrEx Create()
		{
			return new SkillAttrEx();
		}

		public int ValidPro
		{
			get
			{
				return validPro;
			}
		}

		public int ValidLimit
		{
			get
			{
				return validLimit;
			}
		}

		public TargetTypeEx TargetType
		{
			get
			{
				return targetType;
			}
		}

		public int TargetNum
		{
			get
			{
				return targetNum;
			}
		}

		public int RevertMP
		{
			get
			{
				return revertMP;
			}
		}

		public int RevertHPPCT
		{
			get
			{
				return revertHPPCT;
			}
		}
	}
}
