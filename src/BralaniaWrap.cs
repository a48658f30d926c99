using System;
using LuaInterface;
using bralania.core;

public class BralaniaWrap
{
	public BralaniaWrap()
	{
	}

	private static Type classType = typeof(bralania.core.BralaniaLib);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Import", Import),
			new LuaMethod("New",   _CreateBralania),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Registered with functions only, with no class type or fields, so scripts use Bralania as
		// a static library.
		LuaScriptMgr.RegisterLib(L, "Bralania", regs);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBralania(IntPtr L)
	{
		// New always raises a Lua error, so BralaniaLib cannot be constructed from scripts.
		LuaDLL.luaL_error(L, "bralania.core.BralaniaLib class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Import(IntPtr L)
	{
		// Takes exactly one argument, the module name, and returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string funname = LuaScriptMgr.GetLuaString(L, 1);
		bralania.core.BralaniaLib.Import(funname);
		return 0;
	}
	
}
