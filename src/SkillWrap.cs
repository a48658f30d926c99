/*
 * Makes SkillPO objects usable from Lua under the library name "Skill", in the same pattern as
 * SkillFirerWrap. Register passes a method table (Dispose, New, GetClassType) and a single
 * read-only field, level, to LuaScriptMgr.RegisterLib. New wraps a Skill argument in a new
 * SkillPO, and get_level reads level from the object at index 1.
 */
using System;
using LuaInterface;

public class SkillWrap
{
	public SkillWrap()
	{
	}

	private static Type classType = typeof(bralania.god.skill.SkillPO);

	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateSkill),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("level", get_level, null),
		};

		LuaScriptMgr.RegisterLib(L, "Skill", typeof(bralania.god.skill.SkillPO), reg, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSkill(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a single-argument call is accepted, as in Skill.New(s); any other argument count
		// raises a Lua error naming SkillPO.New.
		if (count == 1)
		{
			bralania.god.skill.Skill obj = (bralania.god.skill.Skill)LuaScriptMgr.GetNetObject(L, 1, typeof(bralania.god.skill.Skill));
			bralania.god.skill.SkillPO o = new bralania.god.skill.SkillPO(obj);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: bralania.god.skill.SkillPO.New");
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
	static int get_level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.skill.SkillPO obj = (bralania.god.skill.SkillPO)o;

		// A table at index 1 produces an unknown-member error, and any other value that is not a
		// SkillPO produces an index-on-nil error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		// Exactly one argument is checked, and it must resolve to a SkillPO by type name before
		// Dispose is called on it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bralania.god.skill.SkillPO obj = (bralania.god.skill.SkillPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.skill.SkillPO");
		obj.Dispose();
		return 0;
	}
}
