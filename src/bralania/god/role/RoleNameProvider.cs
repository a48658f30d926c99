/*
 * Loads last names and gender-grouped first names from config JSON into static collections. It
 * builds random full names from those collections.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using bralania.core;
using bralania.god.basal;

namespace bralania.god.role
{
	class RoleNameProvider
	{
		public RoleNameProvider ()
		{
			
		}
		/// <summary>
		/// These static collections accumulate across calls, so processing the config twice appends
		/// duplicate entries.
		/// </summary>
		private static readonly List< RoleLastName > lastNameList =
			new List<RoleLastName> ();
		private static readonly Dictionary<Gender, List<RoleFirstName> > firstnameListMap =
			new Dictionary<Gender, List<RoleFirstName>> ();
		/// <summary>
		/// Deserializes the RoleLastNameConfigModel text and appends every entry to lastNameList.
		/// </summary>
		public static void ProcessLastName() {
			string lastNameJson = God.GetConfigText ("RoleLastNameConfigModel");
			ModelPackage<RoleLastName> lastNamePack =
				JsonMapper.ToObject<ModelPackage<RoleLastName>> (lastNameJson);
			foreach(RoleLastName model in lastNamePack.ModelList) {
				lastNameList.Add(model);
			}
		}
		public static void ProcessFristname() {
			string firstnameJson = God.GetConfigText ("RoleFirstnameConfigModel");
			ModelPackage<RoleFirstName> firstnamePack =
				JsonMapper.ToObject<ModelPackage<RoleFirstName>>(firstnameJson);
			foreach(RoleFirstName model in firstnamePack.ModelList){
				AddRoleFirstname(model);
			}
		}
		private static void AddRoleFirstname(RoleFirstName model) {
			GetFirstnameList (model.GetGender()).Add(model);
		}	
		/// <summary>
		/// Creates an empty list the first time a gender is seen, so lookups never return null.
		/// </summary>
		private static List<RoleFirstName> GetFirstnameList(Gender gender) {
			if(!firstnameListMap.ContainsKey(gender)) {
				firstnameListMap.Add(gender,new List<RoleFirstName>());
			}
			return firstnameListMap [gender];
		}
		/// <summary>
		/// Requires both name tables to have been loaded first. It joins a random last name with a
		/// random first name for the gender and retries until the length fits NAME_MAX_LENGTH.
		/// Random.Range with int bounds excludes the maximum, so each index stays in range. For
		/// example, a last name of length 2 plus a first name of length 4 gives 6, which returns
		/// when the limit is 8.
		/// </summary>
		public static string GetFullName(Gender gender) {
			while (true) {
				List<RoleFirstName> firstnameList = GetFirstnameList (gender);
				string fullname =
					lastNameList [UnityEngine.Random.Range (0, lastNameList.Count)].LastName +
						firstnameList [UnityEngine.Random.Range (0, firstnameList.Count)].Firstname;
				if (fullname.Length <= God.GetPValue().GetInt ("NAME_MAX_LENGTH", 0)) {
					return fullname;
				}
			}
		}
	}
}
