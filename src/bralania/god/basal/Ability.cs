/*
 * Pairs a fight ability type with an integer value that never changes, and builds text that puts
 * the type's FightAbilitys label before the value.
 */
using UnityEngine;

namespace bralania.god.basal{
	public class Ability {

		FightAbility type;
		int value;

		Ability(FightAbility type, int value){
			this.type = type;
			this.value = value;
		}

		public static Ability Create(FightAbility type, int value){
			return new Ability (type, value);
		}

		public FightAbility GetAbilityType(){
			return type;
		}

		public int GetValue(){
			return value;
		}

		public string GetDesc(){
			return type.GetDesc ();
		}

		public string GetValueDesc(){
			return type.GetDesc () + "：" + value;
		}

		/// <summary>
		/// Integer division truncates, so a value of 1550 shows as 15%.
		/// </summary>
		public string GetPercentDesc(){
			return type.GetDesc () + "：+" + (value / 100) + "%";
		}
	}
}
