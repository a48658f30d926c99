/*
 * Guide progress states: UNSTART and STARTING are negative, UNDER_WAY is 0 and END is 99.
 */
using UnityEngine;

namespace bralania.god.basal
{
	public enum GuideState
	{
		UNSTART = -2,
		
		STARTING = -1,// 当前正式开始的
		UNDER_WAY = 0,// 已经开启,进度尚未进行到的引导ID
		
		END = 99,		// 引导结束										
	}
}
