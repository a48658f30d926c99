/*
 * Wraps the manor GameObject and its ManorController. Instances come only from Create, and Init
 * must be called before use because it binds the controller and runs its Init.
 */
using System;
using UnityEngine;
using bralania.god.common;

namespace bralania.god.manor
{
	public class ManorManager : IDisposable
	{
		private GameObject manorGO;
		private ManorController controller;
		private ManorManager ()
		{
			
		}

		public static ManorManager Create ()
		{
			return new ManorManager ();
		}
		
		public void Init (GameObject manorGO)
		{
			this.manorGO = manorGO;
			// The GameObject must carry a ManorController, or the Init call on the next line
			// fails.
			this.controller = manorGO.GetComponent<ManorController>();
			controller.Init();
		}
		
		public void Open ()
		{
		}
		
		public void Close ()
		{
		}

		public void Dispose ()
		{
		}
	}
}
