/*
 * Holds one configured first name together with its gender code as an int.
 */
using LitJson;
using bralania.core;
using bralania.god.basal;
using UnityEngine;


namespace bralania.god.role
{
	class RoleFirstName
	{
		public RoleFirstName ()
		{
			
		}
		public string Firstname {
			get;
			set;
		}
		public int Gender {
			get;
			set;
		}
		/// <summary>
		/// Casts the stored int straight to the Gender enum. RoleNameProvider uses this value to
		/// bucket names.
		/// </summary>
		public Gender GetGender(){
			return (Gender)this.Gender;
		}
	}
}
