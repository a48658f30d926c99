// Stands in for ulua's LuaScriptMgr, LuaMethod and LuaField (global namespace, as the game's wraps use
// them): one Lua 5.1 state of liblua5.1 that runs sources, hands out global tables, registers C#
// libraries and types for scripts, and moves values and C# objects across the Lua stack.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LuaInterface;

/// <summary>A C# function that a registered library offers to scripts under a name.</summary>
public struct LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string name, LuaCSFunction func)
    {
        this.name = name;
        this.func = func;
    }
}

/// <summary>A member of a registered type that scripts read (getter) or write (setter; null: read-only).</summary>
public struct LuaField
{
    public string name;
    public LuaCSFunction getter;
    public LuaCSFunction setter;

    public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter)
    {
        this.name = name;
        this.getter = getter;
        this.setter = setter;
    }
}

public class LuaScriptMgr
{
    // Registry keys: the index of the state's manager, and the metatable of each registered type.
    const string MgrKey = "LuaScriptMgr";
    const string MetaPrefix = "luaNet_";

    // Runs when the state opens. Every C# function reaches scripts wrapped by `wrap`: a C# function
    // that fails returns (marker, message) and the wrapper raises the message as a Lua error, so no
    // Lua error ever unwinds through C# frames. `newmeta` builds the metatable of a registered type:
    // members by getter, then the library's functions, then the base type's metatable.
    const string InitChunk = @"
local marker, gc = ...
local select, error, tostring = select, error, tostring
local function check(...)
    if select('#', ...) == 2 and (...) == marker then
        error((select(2, ...)), 0)
    end
    return ...
end
local function wrap(f)
    return function(...) return check(f(...)) end
end
local function newmeta(lib, getters, setters, base)
    local meta = { __gc = gc }
    meta.__index = function(obj, key)
        local get = getters[key]
        if get then return get(obj) end
        local v = lib[key]
        if v ~= nil or base == nil then return v end
        return base.__index(obj, key)
    end
    meta.__newindex = function(obj, key, value)
        local set = setters[key]
        if set then set(obj, key, value) return end
        if base then return base.__newindex(obj, key, value) end
        error('field ' .. tostring(key) .. ' does not exist or is read-only', 2)
    end
    return meta
end
local function index(t, k) return t[k] end
return wrap, newmeta, index, { __gc = gc }
";

    static readonly List<LuaScriptMgr> mgrs = new List<LuaScriptMgr>();

    private IntPtr L;
    private int markerRef, wrapRef, newMetaRef, indexRef;
    // C# objects held by Lua, by the address of the userdata that stands for them.
    private Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
    // Every delegate handed to native Lua, kept from the garbage collector while the state lives.
    private List<LuaCSFunction> functions = new List<LuaCSFunction>();
    // References whose LuaTable/LuaFunction was collected; released on the state's thread.
    private List<int> released = new List<int>();

    public LuaScriptMgr()
    {
        L = LuaDLL.luaL_newstate();
        LuaDLL.luaL_openlibs(L);
        lock (mgrs)
        {
            PushString(L, MgrKey);
            LuaDLL.lua_pushnumber(L, mgrs.Count);
            LuaDLL.lua_rawset(L, LuaDLL.LUA_REGISTRYINDEX);
            mgrs.Add(this);
        }

        Load(InitChunk, "LuaScriptMgr");
        LuaDLL.lua_createtable(L, 0, 0);
        LuaDLL.lua_pushvalue(L, -1);
        markerRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        LuaCSFunction gc = Collect;
        functions.Add(gc);
        LuaDLL.lua_pushcclosure(L, gc, 0);
        Call(L, 2, 4);
        // The metatable of C# objects of no registered type.
        PushString(L, MetaPrefix);
        LuaDLL.lua_pushvalue(L, -2);
        LuaDLL.lua_rawset(L, LuaDLL.LUA_REGISTRYINDEX);
        LuaDLL.lua_settop(L, -2);
        indexRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        newMetaRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        wrapRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
    }

    /// <summary>The Lua state, for registering libraries on it.</summary>
    public IntPtr LuaState { get { return L; } }

    /// <summary>Runs a source; returns what its chunk returns. A syntax or run-time error is thrown as LuaScriptException.</summary>
    public object[] DoString(string chunk, string chunkName)
    {
        ReleaseRefs();
        int top = LuaDLL.lua_gettop(L);
        Load(chunk, chunkName);
        Call(L, 0, LuaDLL.LUA_MULTRET);
        return PopResults(top);
    }

    /// <summary>The table held by a global name ("a.b" looks into table a); null when there is none.</summary>
    public LuaTable GetLuaTable(string tableName)
    {
        object value = null;
        foreach (string part in tableName.Split('.'))
        {
            if (value == null)
            {
                PushString(L, part);
                LuaDLL.lua_rawget(L, LuaDLL.LUA_GLOBALSINDEX);
                value = ToObject(L, -1);
                LuaDLL.lua_settop(L, -2);
            }
            else
            {
                LuaTable t = value as LuaTable;
                value = t == null ? null : t[part];
            }
            if (value == null)
            {
                break;
            }
        }
        return value as LuaTable;
    }

    // ---- libraries and types -----------------------------------------------------------------

    /// <summary>Sets the global table libName (made when missing) to hold the functions.</summary>
    public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
    {
        LuaScriptMgr mgr = GetMgr(L);
        mgr.PushLib(L, libName, regs);
        LuaDLL.lua_settop(L, -2);
    }

    /// <summary>
    /// Registers the functions as global table libName, and the fields and functions as the members
    /// that scripts reach on a C# object of type t (obj.field, obj:Method()); members missing there
    /// are looked up on baseType when that was registered too.
    /// </summary>
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        LuaScriptMgr mgr = GetMgr(L);
        int top = LuaDLL.lua_gettop(L);
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, mgr.newMetaRef);
        mgr.PushLib(L, libName, regs);
        LuaDLL.lua_createtable(L, 0, fields.Length);
        LuaDLL.lua_createtable(L, 0, fields.Length);
        foreach (LuaField field in fields)
        {
            if (field.getter != null)
            {
                PushString(L, field.name);
                mgr.PushFunction(L, field.getter);
                LuaDLL.lua_rawset(L, top + 3);
            }
            if (field.setter != null)
            {
                PushString(L, field.name);
                mgr.PushFunction(L, field.setter);
                LuaDLL.lua_rawset(L, top + 4);
            }
        }
        PushString(L, MetaPrefix + baseType.FullName);
        LuaDLL.lua_rawget(L, LuaDLL.LUA_REGISTRYINDEX);
        Call(L, 4, 1);
        PushString(L, MetaPrefix + t.FullName);
        LuaDLL.lua_pushvalue(L, -2);
        LuaDLL.lua_rawset(L, LuaDLL.LUA_REGISTRYINDEX);
        LuaDLL.lua_settop(L, top);
    }

    // Leaves the library table on the stack.
    private void PushLib(IntPtr L, string libName, LuaMethod[] regs)
    {
        PushString(L, libName);
        LuaDLL.lua_rawget(L, LuaDLL.LUA_GLOBALSINDEX);
        if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
        {
            LuaDLL.lua_settop(L, -2);
            LuaDLL.lua_createtable(L, 0, regs.Length);
            PushString(L, libName);
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_rawset(L, LuaDLL.LUA_GLOBALSINDEX);
        }
        foreach (LuaMethod reg in regs)
        {
            PushString(L, reg.name);
            PushFunction(L, reg.func);
            LuaDLL.lua_rawset(L, -3);
        }
    }

    // Pushes the C# function as a Lua function.
    private void PushFunction(IntPtr L, LuaCSFunction func)
    {
        LuaCSFunction entry = l => Invoke(func, l);
        functions.Add(entry);
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, wrapRef);
        LuaDLL.lua_pushcclosure(L, entry, 0);
        Call(L, 1, 1);
    }

    // Every call from a script into C# comes here. An exception (luaL_error's among them) leaves
    // the stack holding the marker and the message, for the Lua wrapper to raise.
    private static int Invoke(LuaCSFunction func, IntPtr L)
    {
        string message;
        try
        {
            return func(L);
        }
        catch (Exception e)
        {
            message = e.Message;
        }
        LuaDLL.lua_settop(L, 0);
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, GetMgr(L).markerRef);
        PushString(L, message);
        return 2;
    }

    // __gc of the userdata that stands for a C# object: Lua holds the object no more.
    private int Collect(IntPtr L)
    {
        objects.Remove(LuaDLL.lua_touserdata(L, 1));
        return 0;
    }

    private static LuaScriptMgr GetMgr(IntPtr L)
    {
        PushString(L, MgrKey);
        LuaDLL.lua_rawget(L, LuaDLL.LUA_REGISTRYINDEX);
        int index = (int)LuaDLL.lua_tonumber(L, -1);
        LuaDLL.lua_settop(L, -2);
        lock (mgrs)
        {
            return mgrs[index];
        }
    }

    // ---- arguments and results of C# functions -----------------------------------------------

    /// <summary>Raises a Lua error unless the function got exactly count arguments.</summary>
    public static void CheckArgsCount(IntPtr L, int count)
    {
        int top = LuaDLL.lua_gettop(L);
        if (top != count)
        {
            LuaDLL.luaL_error(L, string.Format("no overload for method takes '{0}' arguments", top));
        }
    }

    /// <summary>The number at stack position index; a Lua error when it is no number.</summary>
    public static double GetNumber(IntPtr L, int index)
    {
        if (LuaDLL.lua_isnumber(L, index) == 0)
        {
            LuaDLL.luaL_error(L, string.Format("bad argument #{0} (number expected, got {1})", index, TypeName(L, index)));
        }
        return LuaDLL.lua_tonumber(L, index);
    }

    /// <summary>The string (or number as text) at stack position index; null for nil; a Lua error otherwise.</summary>
    public static string GetLuaString(IntPtr L, int index)
    {
        LuaTypes type = LuaDLL.lua_type(L, index);
        if (type == LuaTypes.LUA_TNIL || type == LuaTypes.LUA_TNONE)
        {
            return null;
        }
        if (type != LuaTypes.LUA_TSTRING && type != LuaTypes.LUA_TNUMBER)
        {
            LuaDLL.luaL_error(L, string.Format("bad argument #{0} (string expected, got {1})", index, TypeName(L, index)));
        }
        return ToString(L, index);
    }

    /// <summary>The C# object that the userdata at stack position index stands for; null for any other value.</summary>
    public static object GetLuaObject(IntPtr L, int index)
    {
        if (LuaDLL.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
        {
            return null;
        }
        object o;
        GetMgr(L).objects.TryGetValue(LuaDLL.lua_touserdata(L, index), out o);
        return o;
    }

    /// <summary>The C# object at stack position index, which must be of type t; null for nil.</summary>
    public static object GetNetObject(IntPtr L, int index, Type t)
    {
        LuaTypes type = LuaDLL.lua_type(L, index);
        if (type == LuaTypes.LUA_TNIL || type == LuaTypes.LUA_TNONE)
        {
            return null;
        }
        object o = GetLuaObject(L, index);
        if (o == null || !t.IsInstanceOfType(o))
        {
            LuaDLL.luaL_error(L, string.Format("bad argument #{0} ({1} expected, got {2})", index, t.FullName, TypeName(L, index)));
        }
        return o;
    }

    /// <summary>The receiver of a method call (obj:Method()); a Lua error when there is none.</summary>
    public static object GetNetObjectSelf(IntPtr L, int index, string typeName)
    {
        object o = GetLuaObject(L, index);
        if (o == null)
        {
            LuaDLL.luaL_error(L, string.Format("object of {0} expected, got {1}; call the method with ':'", typeName, TypeName(L, index)));
        }
        return o;
    }

    /// <summary>Pushes the C# object as a userdata with the members of its registered type (nil for null).</summary>
    public static void PushObject(IntPtr L, object o)
    {
        if (o == null)
        {
            LuaDLL.lua_pushnil(L);
            return;
        }
        IntPtr ud = LuaDLL.lua_newuserdata(L, (IntPtr)IntPtr.Size);
        GetMgr(L).objects[ud] = o;
        for (Type t = o.GetType(); ; t = t.BaseType)
        {
            PushString(L, MetaPrefix + (t == null ? "" : t.FullName));
            LuaDLL.lua_rawget(L, LuaDLL.LUA_REGISTRYINDEX);
            if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE)
            {
                break;
            }
            LuaDLL.lua_settop(L, -2);
        }
        LuaDLL.lua_setmetatable(L, -2);
    }

    /// <summary>
    /// Pushes a value: null as nil, a number as a Lua number, a string, a bool, a LuaTable or
    /// LuaFunction as what it refers to, anything else as a C# object.
    /// </summary>
    public static void Push(IntPtr L, object o)
    {
        if (o == null)
        {
            LuaDLL.lua_pushnil(L);
        }
        else if (o is string)
        {
            PushString(L, (string)o);
        }
        else if (o is bool)
        {
            LuaDLL.lua_pushboolean(L, (bool)o ? 1 : 0);
        }
        else if (o is double || o is float || o is int || o is uint || o is long || o is ulong
            || o is short || o is ushort || o is byte || o is sbyte || o is decimal)
        {
            LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
        }
        else if (o is LuaBase)
        {
            ((LuaBase)o).PushRef(L);
        }
        else
        {
            PushObject(L, o);
        }
    }

    // ---- for LuaTable and LuaFunction --------------------------------------------------------

    /// <summary>Pops the value on top into a registry reference.</summary>
    internal int Ref()
    {
        return LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
    }

    /// <summary>Called from a finalizer, on any thread: the reference is released later, on the state's thread.</summary>
    internal void Unref(int reference)
    {
        lock (released)
        {
            released.Add(reference);
        }
    }

    internal void ReleaseRefs()
    {
        lock (released)
        {
            foreach (int reference in released)
            {
                LuaDLL.luaL_unref(L, LuaDLL.LUA_REGISTRYINDEX, reference);
            }
            released.Clear();
        }
    }

    /// <summary>Pushes t[key] of the table on top (metamethods included); the table stays.</summary>
    internal void Index(object key)
    {
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, indexRef);
        LuaDLL.lua_pushvalue(L, -2);
        Push(L, key);
        Call(L, 2, 1);
    }

    /// <summary>Calls the function below its nargs arguments; a Lua error is thrown as LuaScriptException.</summary>
    internal static void Call(IntPtr L, int nargs, int nresults)
    {
        if (LuaDLL.lua_pcall(L, nargs, nresults, 0) != 0)
        {
            string message = ToString(L, -1);
            LuaDLL.lua_settop(L, -2);
            throw new LuaScriptException(message);
        }
    }

    /// <summary>Pops every value above top, as C# values.</summary>
    internal object[] PopResults(int top)
    {
        int count = LuaDLL.lua_gettop(L) - top;
        object[] results = new object[count];
        for (int i = 0; i < count; i++)
        {
            results[i] = ToObject(L, top + 1 + i);
        }
        LuaDLL.lua_settop(L, top);
        return results;
    }

    /// <summary>
    /// The value at stack position index as C#: nil as null, a number as double, a string, a bool,
    /// a table as LuaTable, a function as LuaFunction, a userdata as its C# object.
    /// </summary>
    internal object ToObject(IntPtr L, int index)
    {
        switch (LuaDLL.lua_type(L, index))
        {
            case LuaTypes.LUA_TNUMBER:
                return LuaDLL.lua_tonumber(L, index);
            case LuaTypes.LUA_TSTRING:
                return ToString(L, index);
            case LuaTypes.LUA_TBOOLEAN:
                return LuaDLL.lua_toboolean(L, index) != 0;
            case LuaTypes.LUA_TTABLE:
                LuaDLL.lua_pushvalue(L, index);
                return new LuaTable(this, Ref());
            case LuaTypes.LUA_TFUNCTION:
                LuaDLL.lua_pushvalue(L, index);
                return new LuaFunction(this, Ref());
            case LuaTypes.LUA_TUSERDATA:
                return GetLuaObject(L, index);
            default:
                return null;
        }
    }

    // ---- strings -----------------------------------------------------------------------------

    private void Load(string chunk, string chunkName)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(chunk);
        byte[] name = Encoding.UTF8.GetBytes(chunkName + "\0");
        if (LuaDLL.luaL_loadbuffer(L, bytes, (IntPtr)bytes.Length, name) != 0)
        {
            string message = ToString(L, -1);
            LuaDLL.lua_settop(L, -2);
            throw new LuaScriptException(message);
        }
    }

    internal static void PushString(IntPtr L, string s)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(s);
        LuaDLL.lua_pushlstring(L, bytes, (IntPtr)bytes.Length);
    }

    internal static string ToString(IntPtr L, int index)
    {
        IntPtr len;
        IntPtr p = LuaDLL.lua_tolstring(L, index, out len);
        if (p == IntPtr.Zero)
        {
            return null;
        }
        byte[] bytes = new byte[(int)len];
        Marshal.Copy(p, bytes, 0, bytes.Length);
        return Encoding.UTF8.GetString(bytes);
    }

    private static string TypeName(IntPtr L, int index)
    {
        LuaTypes type = LuaDLL.lua_type(L, index);
        return type == LuaTypes.LUA_TNONE ? "no value" : type.ToString().Substring(5).ToLower();
    }
}
