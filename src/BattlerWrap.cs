/// <summary>
/// Exposes bralania.god.battle.BattlerPO to Lua scripts under the library name "Battler". Register
/// builds a method table (Dispose, New, GetClassType) and a table of 23 read-only fields, then
/// hands both to LuaScriptMgr.RegisterLib. Every callback follows the Lua C-function convention: it
/// reads its arguments from the stack of L, pushes its results, and returns how many it pushed.
/// Each getter takes its receiver from stack slot 1, raises a Lua error when that resolves to null,
/// and otherwise pushes one BattlerPO property. New wraps a Battler argument in a fresh BattlerPO,
/// and Dispose calls Dispose on the BattlerPO in slot 1.
/// </summary>
public class BattlerWrap
{
	/// <summary>
	/// Empty constructor, because every member used by Lua is static and no instance of the wrapper
	/// is ever needed.
	/// </summary>
	public BattlerWrap()
	{
	}
	/// <summary>
	/// Cached type that GetClassType pushes to Lua. Register passes the same type to RegisterLib
	/// through a separate typeof, so the two must be changed together.
	/// </summary>
	private static System.Type classType = typeof(bralania.god.battle.BattlerPO);
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with its C# callback. Battler.New therefore
		// runs _CreateBattler, not a method named New.
		LuaMethod[] members = new LuaMethod[] {
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateBattler),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Each field gets a getter and null as its third argument, so these 23 members are
		// registered with no setter to write through.
		LuaField[] fields = new LuaField[] {
			new LuaField("attack", get_attack, null),
			new LuaField("attackSpeed", get_attackSpeed, null),
			new LuaField("avoid", get_avoid, null),
			new LuaField("beCure", get_beCure, null),
			new LuaField("block", get_block, null),
			new LuaField("crit", get_crit, null),
			new LuaField("critDamage", get_critDamage, null),
			new LuaField("cure", get_cure, null),
			new LuaField("damageInc", get_damageInc, null),
			new LuaField("damageIncPct", get_damageIncPct, null),
			new LuaField("damageRed", get_damageRed, null),
			new LuaField("damageRedPct", get_damageRedPct, null),
			new LuaField("decrit", get_decrit, null),
			new LuaField("hit", get_hit, null),
			new LuaField("HP", get_HP, null),
			new LuaField("HPRevert", get_HPRevert, null),
			new LuaField("magDefend", get_magDefend, null),
			new LuaField("maxHP", get_maxHP, null),
			new LuaField("maxMP", get_maxMP, null),
			new LuaField("MP", get_MP, null),
			new LuaField("MPRevert", get_MPRevert, null),
			new LuaField("phyDefend", get_phyDefend, null),
			new LuaField("strike", get_strike, null),
		};

		// Registers the tables under the Lua name "Battler" for BattlerPO, with typeof(object)
		// passed as the type argument after the two tables.
		LuaScriptMgr.RegisterLib(L, "Battler", typeof(bralania.god.battle.BattlerPO), members, fields, typeof(object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateBattler(System.IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which here is the number of
		// arguments Lua passed to New.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Only the one-argument form is accepted. For example, Battler.New() gives a count of 0
		// and Battler.New(a, b) gives 2, and both fall through to the error below.
		if (count == 1)
		{
			// The argument is fetched as a Battler, not a BattlerPO, because the BattlerPO
			// constructor takes the underlying Battler it wraps.
			bralania.god.battle.Battler arg0 = (bralania.god.battle.Battler)LuaScriptMgr.GetNetObject(L, 1, typeof(bralania.god.battle.Battler));
			bralania.god.battle.BattlerPO obj = new bralania.god.battle.BattlerPO(arg0);
			// The new BattlerPO is pushed onto the stack, and returning 1 tells Lua that New has
			// one result, the wrapped object.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Raises a Lua error naming the method. The return of 0 only satisfies the C# signature.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: bralania.god.battle.BattlerPO.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached BattlerPO type as GetClassType's single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attack(System.IntPtr L)
	{
		// In Lua, battler.attack calls this getter with the indexed object in slot 1, so slot 1 is
		// the receiver.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A non-null object of another type throws InvalidCastException here rather than reaching
		// the Lua error messages below.
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		// A null receiver is reported as a Lua error, and the lua_type check picks which message
		// fits.
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// A table in slot 1 that yields no BattlerPO is reported as an unknown member name.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attack");
			}
			else
			{
				// Any other type in slot 1, nil included, is reported as indexing a nil value.
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attack on a nil value");
			}
		}

		// In the standard Lua API luaL_error raises an error and does not return to the caller, so
		// this push runs only for a non-null obj.
		LuaScriptMgr.Push(L, obj.attack);
		// One value pushed, so the Lua expression evaluates to that property.
		return 1;
	}

	/// <summary>
	/// Serves Lua's attackSpeed field, with the same receiver check and error choice as get_attack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attackSpeed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attackSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attackSpeed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attackSpeed);
		return 1;
	}

	/// <summary>
	/// Serves avoid. The field name inside both error strings must match the registered name in
	/// Register.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_avoid(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name avoid");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index avoid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.avoid);
		return 1;
	}

	/// <summary>
	/// Serves beCure, following the same pattern of reading from slot 1, checking for null, then
	/// pushing one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_beCure(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name beCure");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index beCure on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.beCure);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_block(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name block");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index block on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.block);
		return 1;
	}

	/// <summary>
	/// Serves crit. Renaming a field means changing the LuaField entry, the two messages and the
	/// property access together.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_crit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name crit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index crit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.crit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_critDamage(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name critDamage");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index critDamage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.critDamage);
		return 1;
	}

	/// <summary>
	/// Serves cure, which is a separate field from beCure even though both names contain "cure".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cure(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name cure");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cure on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cure);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damageInc(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageInc");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageInc on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.damageInc);
		return 1;
	}

	/// <summary>
	/// Serves damageIncPct, which is registered separately from damageInc and reads a different
	/// property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damageIncPct(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageIncPct");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageIncPct on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.damageIncPct);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damageRed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageRed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageRed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.damageRed);
		return 1;
	}

	/// <summary>
	/// Serves damageRedPct. Like every getter here, it pushes the current property value on each
	/// read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damageRedPct(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageRedPct");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageRedPct on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.damageRedPct);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_decrit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name decrit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index decrit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.decrit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hit);
		return 1;
	}

	/// <summary>
	/// Serves HP. Lua field names are case-sensitive, so scripts must write HP and not hp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HP(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HP");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HP on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HP);
		return 1;
	}

	/// <summary>
	/// Serves HPRevert, which is a separate field from HP with its own error messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HPRevert(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HPRevert");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HPRevert on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HPRevert);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_magDefend(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name magDefend");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index magDefend on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.magDefend);
		return 1;
	}

	/// <summary>
	/// Serves maxHP. Nothing in this wrapper relates it to HP, because each getter reads its own
	/// property independently.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxHP(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxHP");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxHP on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.maxHP);
		return 1;
	}

	/// <summary>
	/// Serves maxMP, built the same way as maxHP.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_maxMP(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxMP");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxMP on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.maxMP);
		return 1;
	}

	/// <summary>
	/// Serves MP, with the same upper-case naming rule as HP.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MP(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MP");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MP on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MP);
		return 1;
	}

	/// <summary>
	/// Serves MPRevert, the MP counterpart of HPRevert.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MPRevert(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MPRevert");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MPRevert on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MPRevert);
		return 1;
	}

	/// <summary>
	/// Serves phyDefend, the physical counterpart registered beside magDefend.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_phyDefend(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name phyDefend");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index phyDefend on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.phyDefend);
		return 1;
	}

	/// <summary>
	/// Serves strike, the last of the 23 registered fields.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_strike(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name strike");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index strike on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.strike);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Dispose(System.IntPtr L)
	{
		// Requires exactly one argument on the stack, which is the receiver supplied by a colon
		// call such as battler:Dispose().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The receiver is fetched by the full type-name string rather than a Type object, so this
		// string must match BattlerPO's namespace and name.
		bralania.god.battle.BattlerPO obj = (bralania.god.battle.BattlerPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.battle.BattlerPO");
		// Delegates disposal to BattlerPO itself. The Lua-side object is not removed here, so
		// later field reads still reach the same instance.
		obj.Dispose();
		// Returns 0 because Dispose gives Lua no result values.
		return 0;
	}
}
