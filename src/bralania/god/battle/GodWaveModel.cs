/*
 * PosX is publicly settable and index is assigned within the assembly; the WaveModel interface
 * exposes both read-only.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.module.fighter;
using LuaInterface;
using System;
using UnityEngine;
using dto;

namespace bralania.god.battle {
/// 波次模型
public class GodWaveModel : WaveModel {
	
	public int PosX {
		get;
		set;
	}
	
	internal int index;

	int WaveModel.PosX {
		get {
			return PosX;
		}
	}
	
	int WaveModel.Index {
		get {
			return index;
		}
	}


}
}
