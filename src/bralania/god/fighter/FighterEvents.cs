/*
 * Declares the fighter module's events as readonly fields of one static FighterEvents instance. An
 * AppContext extension returns that instance. It also defines the argument objects for the
 * ability-changed and equipped events. Those objects can be built only through their static Create
 * methods.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.fighter;
using System.Collections.Generic;
using UnityEngine;
/**
 * @file FighterEvents.cs
 * @brief 武将模块用到的事件
 */
namespace bralania.god.fighter
{
	public class FighterEvents
	{
		// 武将拥有者发生变化（升级、升星等）
		public readonly Event<EventArgs, System.Object> onFighterOwnerChanged = new
		Event<EventArgs, System.Object> ("FighterOwnerChanged");

		// 武将属性发生变化（升级、升品质等）
		public readonly Event<FighterAbilityChangedArgs, System.Object> onFighterAbilityChanged = new Event<FighterAbilityChangedArgs, System.Object>("FighterAbilityChanged");

		// 武将装备了物品
		public readonly Event<FighterEquipedArgs, System.Object> onFighterEquiped = new
		Event<FighterEquipedArgs, System.Object> ("FighterEquiped");

		//武将升级
		public readonly Event<EventArgs, System.Object> onFighterUpgrade = new
		Event<EventArgs, System.Object> ("FighterUpgrade");

		// 静态单件
		public static FighterEvents INS = new FighterEvents();

	}
}

public static class FighterEventsEX {
	/// <summary>
	/// The context argument is not used; every call returns the same shared INS instance.
	/// </summary>
	public static bralania.god.fighter.FighterEvents GetFighterEvents (this bralania.core.AppContext context) {
		return bralania.god.fighter.FighterEvents.INS;
	}
}

/**
 * Fighter属性发生变更时的Event参数类
 */
public class FighterAbilityChangedArgs {

	private long fighterID;

	/// <summary>
	/// In FighterSOHandler this list holds only the abilities whose value rose, each carrying the
	/// amount of the rise.
	/// </summary>
	private List<bralania.god.basal.Ability> abilityList;

	/// <summary>
	/// The private constructor leaves Create as the only way in. The list reference is stored as
	/// passed, so later changes by the caller show through GetAbilityList.
	/// </summary>
	private FighterAbilityChangedArgs(long fighterID, List<bralania.god.basal.Ability> abilityList) {
		this.abilityList = abilityList;

		this.fighterID=fighterID;
	}

	// 静态创建 工厂
	public static FighterAbilityChangedArgs Create (long fighterID,List<bralania.god.basal.Ability> abilityList) {
		return new FighterAbilityChangedArgs(fighterID,abilityList);
	}

	public List<bralania.god.basal.Ability> GetAbilityList() {
		return this.abilityList;
	}

	public long FighterID {
		get{return fighterID;}
	}
}


/**
 * Fighter装备了物品
 */
public class FighterEquipedArgs {
	
	private List<bralania.god.fighter.FighterEquip> equipList;
	
	/// <summary>
	/// Stores the list reference as passed; EquipList returns that same list.
	/// </summary>
	private FighterEquipedArgs(List<bralania.god.fighter.FighterEquip> equipList) {
		this.equipList = equipList;
	}
	
	// 静态创建 工厂
	public static FighterEquipedArgs Create (List<bralania.god.fighter.FighterEquip> equipList) {
		return new FighterEquipedArgs(equipList);
	}
	
	public List<bralania.god.fighter.FighterEquip> EquipList {
		get{return equipList;}
	}
}
