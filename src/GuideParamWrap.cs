/*
 * Exposes the nested GuideParam.GuideParamPO type to Lua scripts as a library named "GuideParam",
 * so that scripts can build a PO from a GuideParam and ask it yes/no questions. Register must run
 * against a Lua state before any of the callbacks can be reached, since it binds each Lua name to
 * a static method here. Each Judge callback reads its arguments from the Lua stack, with the PO
 * itself at index 1, forwards them to the PO method of the same name and pushes the bool result
 * back. Only New and GetClassType differ: the first constructs a PO, the second pushes its Type.
 */
using System;
using LuaInterface;
using bralania.god.basal;


/// <summary>
/// Only static members are used; the instance constructor does nothing.
/// </summary>
public class GuideParamWrap
{
	public GuideParamWrap()
	{
	}

	/// <summary>
	/// Cached Type handed to Lua by GetClassType; it is the nested PO type, not GuideParam itself.
	/// </summary>
	static Type classType = typeof(GuideParam.GuideParamPO);

	static public void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to a callback, so the string must match what scripts
		// call; "New" is routed to _CreateGuideParam rather than to a method named New.
		LuaMethod[] regs = new LuaMethod[]
		{		
			new LuaMethod("JudgePlayerLevel", JudgePlayerLevel),
			new LuaMethod("JudgeDrama", JudgeDrama),
			new LuaMethod("JudgeDramaFinished", JudgeDramaFinished),
			new LuaMethod("JudgeUpgradeQuality", JudgeUpgradeQuality),
			new LuaMethod("JudgeBattleClosed", JudgeBattleClosed),
			new LuaMethod("JudgeBattleCreated", JudgeBattleCreated),
			new LuaMethod("JudgeInManor", JudgeInManor),
			new LuaMethod("JudgeMenuOpend", JudgeMenuOpend),
			new LuaMethod("JudgeTrailOpend", JudgeTrailOpend),
			new LuaMethod("JudgePlayerUpgradeStar", JudgePlayerUpgradeStar),
			new LuaMethod("JudgeShopOpend", JudgeShopOpend),
			new LuaMethod("JudgeChapterOpend", JudgeChapterOpend),
			new LuaMethod("JudgeViewOpened", JudgeViewOpened),
			new LuaMethod("JudgeGuideCompleted", JudgeGuideCompleted),
			new LuaMethod("JudgeCampaignLevelOpened", JudgeCampaignLevelOpened),
			new LuaMethod("JudgeHasFormationed", JudgeHasFormationed),
			new LuaMethod("JudgeInBattle", JudgeInBattle),
			new LuaMethod("JudgeBattleFail", JudgeBattleFail),
			new LuaMethod("New", _CreateGuideParam),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so the field table stays empty.
		LuaField[] fields = new LuaField[]
		{
		};

		// The table is registered under the name "GuideParam" although its methods act on
		// GuideParamPO, with typeof(object) given as the base type.
		LuaScriptMgr.RegisterLib(L, "GuideParam", typeof(GuideParam.GuideParamPO), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute marks the static method as a native callback target, which Mono AOT and IL2CPP
	/// builds need for functions that Lua calls into.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGuideParam(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Exactly one stack value is accepted, so scripts must call GuideParam.New(param) with a
		// dot; a colon call adds the library table as an extra argument, making the count 2 and
		// taking the error path.
		if (count == 1)
		{
			// The single argument must be a GuideParam object; it is wrapped in a new PO, which is
			// pushed as the one result.
			GuideParam arg0 = (GuideParam)LuaScriptMgr.GetNetObject(L, 1, typeof(GuideParam));
			GuideParam.GuideParamPO obj = new GuideParam.GuideParamPO(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any other argument count, including none, raises a Lua error naming the full method
			// path; the return below only gives the method a value on every path.
			LuaDLL.luaL_error(L, "invalid arguments to method: bralania.god.basal.GuideParam.GuideParamPO.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgePlayerLevel(IntPtr L)
	{
		// The count includes the object at index 1, so 2 means the PO plus one level argument; a
		// mismatch is reported as a Lua error before any conversion.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Index 1 holds the receiver, which is how a colon call such as p:JudgePlayerLevel(5)
		// arrives.
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		// Lua numbers arrive as doubles, so the cast drops any fraction: 5.9 becomes 5 before
		// JudgePlayerLevel sees it.
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.JudgePlayerLevel(arg1);
		LuaScriptMgr.Push(L, o);
		// Returning 1 tells Lua that exactly one value, the bool, was pushed.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeDrama(IntPtr L)
	{
		// Three stack slots: the PO and two integer arguments, read from indexes 2 and 3 in that
		// order and passed positionally to JudgeDrama.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.JudgeDrama(arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeDramaFinished(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.JudgeDramaFinished(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeUpgradeQuality(IntPtr L)
	{
		// Methods without parameters expect only the PO, so the count is 1; passing an extra
		// argument fails the check instead of being ignored.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgeUpgradeQuality();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeBattleClosed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgeBattleClosed();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeBattleCreated(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgeBattleCreated();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeInManor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgeInManor();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeMenuOpend(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgeMenuOpend();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeTrailOpend(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.JudgeTrailOpend(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgePlayerUpgradeStar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgePlayerUpgradeStar();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeShopOpend(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		// The second argument is read as a Lua string rather than a number and passed on to
		// JudgeShopOpend.
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.JudgeShopOpend(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeChapterOpend(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.JudgeChapterOpend(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeViewOpened(IntPtr L)
	{
		// Same shape as JudgeShopOpend: the PO plus one string argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.JudgeViewOpened(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeGuideCompleted(IntPtr L)
	{
		// Same integer pattern as JudgePlayerLevel, so any fractional part of the argument is
		// dropped by the cast.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.JudgeGuideCompleted(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeCampaignLevelOpened(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.JudgeCampaignLevelOpened(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeHasFormationed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.JudgeHasFormationed(arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeInBattle(IntPtr L)
	{
		// Takes only the PO; the bool from JudgeInBattle is pushed as the sole result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgeInBattle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JudgeBattleFail(IntPtr L)
	{
		// Last registered check; like the other parameterless ones it accepts exactly the PO and
		// returns one bool.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideParam.GuideParamPO obj = (GuideParam.GuideParamPO)LuaScriptMgr.GetNetObjectSelf(L, 1, "bralania.god.basal.GuideParam.GuideParamPO");
		bool o = obj.JudgeBattleFail();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
