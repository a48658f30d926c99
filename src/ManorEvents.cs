/*
 * Declares the manor event set and its argument types. ManorEvents is a single shared instance,
 * created once in INS, holding named events for module opening, building clicks, menu clicks and
 * showing or hiding buildings. ManorEventsEX lets callers reach that instance from an AppContext,
 * and it returns the same INS whatever context is passed. Each argument class wraps one value with
 * a read-only accessor and a static Create shortcut.
 */
using System;
using bralania.god.manor;
using bralania.core;
using System.Collections.Generic;
using bralania.god.basal;

	public class ManorEvents
	{
		public static readonly ManorEvents INS = new ManorEvents ();

		public readonly bralania.core.Event<FuncSycArgs, object> onOpenModule = new bralania.core.Event<FuncSycArgs, object> ("OpenModule");

		public bralania.core.Event<BuildingClickArgs,object> onBuildingClick = new bralania.core.Event<BuildingClickArgs, object>("BuildingClick");
		public bralania.core.Event<ManorMenuArgs, object> onManorMenuClick = new bralania.core.Event<ManorMenuArgs, object>("ManorMenuClick");
		
		public readonly bralania.core.Event<ShowBuildingArgs, object> onShowBuilding = new bralania.core.Event<ShowBuildingArgs, object> ("ShowBuilding");
		
		public readonly bralania.core.Event<ShowBuildingArgs, object> onUnShowBuilding = new bralania.core.Event<ShowBuildingArgs, object> ("UnShowBuilding");

		/// <summary>
		/// The private constructor leaves INS as the only instance.
		/// </summary>
		private ManorEvents ()
		{

		}
	}
	public static class ManorEventsEX
	{
		public static ManorEvents GetManorEvents (this bralania.core.AppContext context)
		{
			return ManorEvents.INS;
		}
	}

	public class ShowBuildingArgs
	{
		public ShowBuildingArgs (int id)
		{
			ID = id;
		}

		public static ShowBuildingArgs Create (int id)
		{
			return new ShowBuildingArgs (id);
		}

		/// <summary>
		/// The setter is private, so the ID is fixed at construction.
		/// </summary>
		public int ID {
			get;
			private set;
		}
	}

	/// <summary>
	/// Carries a list of ints. The list reference is stored as given, not copied.
	/// </summary>
	public class FuncSycArgs
	{
		public FuncSycArgs (List<int> list)
		{
			FuncSysList = list;
		}

		public static FuncSycArgs Create (List<int> list)
		{
			return new FuncSycArgs (list);
		}

		public List<int> FuncSysList {
			get;
			private set;
		}
	}

	public class ManorMenuArgs : System.EventArgs
	{
		private ManorMenuInfo info;
		public ManorMenuArgs (ManorMenuInfo info)
		{
			this.info = info;
		}
		
		public static ManorMenuArgs Create (ManorMenuInfo info)
		{
			return new ManorMenuArgs (info);
		}
		
		public ManorMenuInfo Info {
			get{ return info; }
		}
	}

	public class BuildingClickArgs : System.EventArgs
	{
		private BuildingInfo info;
		public BuildingClickArgs (BuildingInfo info)
		{
			this.info = info;
		}
		
		public static BuildingClickArgs Create (BuildingInfo info)
		{
			return new BuildingClickArgs (info);
		}
		
		public BuildingInfo Info {
			get{ return info; }
		}
	}
