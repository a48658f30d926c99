/*
 * Makes SkillFirerPO objects usable from Lua under the library name "SkillFirer". Register builds
 * a method table (Dispose, New, GetClassType) and a field table, then passes both to
 * LuaScriptMgr.RegisterLib. Each field has a getter and a null setter, so the fields are read-only
 * from Lua. Every callback reads its arguments from the Lua stack starting at index 1 and returns
 * how many values it pushed back.
 */
using System;
using LuaInterface;

public class SkillFirerWrap
{
	public SkillFirerWrap()
	{
	}

	/// <summary>
	/// Cached once so that GetClassType can push the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(bralania.god.battle.SkillFirer.SkillFirerPO);

	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateSkillFirer),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("skillLevel", get_skillLevel, null),
			new LuaField("skill", get_skill, null),
			new LuaField("releaser", get_releaser, null),
		};

		LuaScriptMgr.RegisterLib(L, "SkillFirer", typeof(bralania.god.battle.SkillFirer.SkillFirerPO), reg, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSkillFirer(IntPtr L)
	{
		// New needs exactly one argument, the SkillFirer to wrap. For example, SkillFirer.New(f)
		// gives count 1, while a call with no arguments or with two raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			bralania.god.battle.SkillFirer obj = (bralania.god.battle.SkillFirer)LuaScriptMgr.GetNetObject(L, 1, typeof(bralania.god.battle.SkillFirer));
			bralania.god.battle.SkillFirer.SkillFirerPO o = new bralania.god.battle.SkillFirer.SkillFirerPO(obj);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: bralania.god.battle.SkillFirer.SkillFirerPO.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.SkillFirer.SkillFirerPO obj = (bralania.god.battle.SkillFirer.SkillFirerPO)o;

		// The value at index 1 did not resolve to a SkillFirerPO. A table there is reported as an
		// unknown member, and any other value is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillLevel on a nil value");
			}
		}

		// Push chooses its overload from the static type of skillLevel, whereas skill and releaser
		// go through PushObject.
		LuaScriptMgr.Push(L, obj.skillLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.SkillFirer.SkillFirerPO obj = (bralania.god.battle.SkillFirer.SkillFirerPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skill on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.skill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_releaser(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.SkillFirer.SkillFirerPO obj = (bralania.god.battle.SkillFirer.SkillFirerPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name releaser");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index releaser on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.releaser);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		// Requires exactly one argument, the receiver. GetNetObjectSelf looks it up by its full
		// type name before Dispose runs, and the method returns no values to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bralania.god.battle.SkillFirer.SkillFirerPO obj = (bralania.god.battle.SkillFirer.SkillFirerPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.battle.SkillFirer.SkillFirerPO");
		obj.Dispose();
		return 0;
	}
}
