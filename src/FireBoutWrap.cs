/*
 * Exposes FireBout.FireBoutPO objects to Lua scripts under the name FireBout. Register builds a
 * method table (Dispose, New, GetClassType) and a table of read-only fields, then hands both to
 * LuaScriptMgr.RegisterLib together with the bound type and System.Object. Each getter reads the
 * object at stack index 1, raises a Lua error when that lookup yields null, and otherwise pushes
 * one field value as its single result. New wraps a FireBout passed from Lua in a fresh
 * FireBoutPO, and Dispose forwards to the object's own Dispose.
 */
using System;
using LuaInterface;
using bralania.god.battle;

public class FireBoutWrap
{
	public FireBoutWrap()
	{
	}

	/// <summary>
	/// GetClassType returns this type, the nested FireBoutPO, rather than FireBout itself.
	/// </summary>
	private static Type classType = typeof(bralania.god.battle.FireBout.FireBoutPO);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New",   _CreateFireBout),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field pairs a getter with a null setter, so scripts can read these values but no
		// setter is registered for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("damage", get_damage, null),
			new LuaField("target", get_target, null),
			new LuaField("cure", get_cure, null),
			new LuaField("currHarm", get_currHarm, null),
			new LuaField("totleHarm", get_totleHarm, null),
			new LuaField("currAttackTimes", get_currAttackTimes, null),
			new LuaField("maxAttackTimes", get_maxAttackTimes, null),
		};

		// The Lua table is named FireBout, but the type bound to it is FireBoutPO, so instances
		// that scripts see through this table are FireBoutPO objects.
		LuaScriptMgr.RegisterLib(L, "FireBout", typeof(FireBout.FireBoutPO), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFireBout(IntPtr L)
	{
		// The argument count picks the case: exactly one argument builds an object, and any other
		// count, including zero, falls through to the invalid-arguments error.
		int count = LuaDLL.lua_gettop(L);

		if(count == 1)
		{
			// For example, FireBout.New(bout) in Lua leaves bout at index 1; it is read as a
			// FireBout and wrapped in a new FireBoutPO, which is pushed as the one return value.
			FireBout obj = (FireBout)LuaScriptMgr.GetNetObject(L, 1, typeof(FireBout));
			FireBout.FireBoutPO o = new bralania.god.battle.FireBout.FireBoutPO(obj);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: bralania.god.battle.FireBout.FireBoutPO.New");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_damage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)o;

		// Null means index 1 did not resolve to a managed object. A Lua table there gets "unknown
		// member name", and any other value gets the nil-index message. Every getter below repeats
		// this check with its own field name.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name damage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index damage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.damage);

		return 1;

	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}
		
		// Unlike the other getters, target is pushed with PushObject rather than Push.
		LuaScriptMgr.PushObject(L, obj.target);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cure(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cure");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cure on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.cure);

		return 1;
	}

	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currHarm(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currHarm");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currHarm on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.currHarm);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totleHarm(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totleHarm");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totleHarm on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.totleHarm);

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currAttackTimes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currAttackTimes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currAttackTimes on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.currAttackTimes);

		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxAttackTimes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxAttackTimes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxAttackTimes on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.maxAttackTimes);

		return 1;
	}

	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// CheckArgsCount above requires exactly one argument, the object itself, as in
		// obj:Dispose(); it is read as self by its full type name.
		FireBout.FireBoutPO obj = (FireBout.FireBoutPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.battle.FireBout.FireBoutPO");
		obj.Dispose();

		return 0;
	}
	
}
