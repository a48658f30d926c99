/*
 * Loads the role name tables during async domain configuration. It parses last names first, then
 * first names, on the path given to CommonUtil.InvokeAsync.
 */
using System.Collections;
using dto;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using LitJson;
using UnityEngine;

namespace bralania.god.role
{
	class RoleConfig: Config
	{
		public RoleConfig ()
		{
			
		}
		protected override IEnumerator ConfigDomainAsync(){
			System.Action processLastName = delegate {
				try{
					RoleNameProvider.ProcessLastName();
					RoleNameProvider.ProcessFristname();
				}catch(System.Exception e){
					UnityEngine.Debug.LogException(e);
					// Rethrows after logging, so the failure still reaches the async configuration
					// step.
					throw;
				}
			};
			yield return CommonUtil.InvokeAsync(processLastName);
		}
	}
}
