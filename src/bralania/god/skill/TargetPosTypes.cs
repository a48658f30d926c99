/*
 * Maps each TargetPosType to a rule that turns the target's Position into the position used. The
 * rules are: unchanged, first coordinate 1 with the target's Col, or the fixed Position.Get(1,0).
 */
using bralania.core;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.skill
{
	/// <summary>
	/// 作为目标
	/// </summary>
	public static class TargetPosTypes
	{

		private static Dictionary<TargetPosType, Func<Position, Position>> DATA_GetPosition
			= new Dictionary<TargetPosType, Func<Position, Position>>(){
				{TargetPosType.TARGET, targetPosition=>targetPosition},
				{TargetPosType.CENTER, targetPosition=>Position.Get(1,targetPosition.Col)},
				{TargetPosType.CENTER_BACK, targetPosition=>Position.Get(1,0)}
		};



		public static Position GetPosition(this TargetPosType self, Position targetPosition) {

			// A type missing from the dictionary throws KeyNotFoundException.
			return DATA_GetPosition [self] (targetPosition);

		}

	}
}
