// Stands in for ulua's LuaInterface.LuaBase, LuaTable and LuaFunction: C# handles on a Lua table or
// function, held by a registry reference of the LuaScriptMgr's state of liblua5.1.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    /// <summary>A Lua value held from C#; the reference is released when the handle is collected.</summary>
    public abstract class LuaBase
    {
        internal LuaScriptMgr mgr;
        internal int reference;

        internal LuaBase(LuaScriptMgr mgr, int reference)
        {
            this.mgr = mgr;
            this.reference = reference;
        }

        ~LuaBase()
        {
            mgr.Unref(reference);
        }

        internal void PushRef(IntPtr L)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, reference);
        }
    }

    public class LuaTable : LuaBase
    {
        internal LuaTable(LuaScriptMgr mgr, int reference) : base(mgr, reference)
        {
        }

        /// <summary>t[key] as a C# value (see LuaScriptMgr.Push/ToObject): numbers come as double, tables as LuaTable.</summary>
        public object this[string key]
        {
            get
            {
                IntPtr L = mgr.LuaState;
                mgr.ReleaseRefs();
                int top = LuaDLL.lua_gettop(L);
                PushRef(L);
                mgr.Index(key);
                object value = mgr.ToObject(L, -1);
                LuaDLL.lua_settop(L, top);
                return value;
            }
        }

        /// <summary>The function t[name] (found through the table's metatable too, as for a method of its class); null when it is none.</summary>
        public LuaFunction RawGetFunc(string name)
        {
            return this[name] as LuaFunction;
        }

        /// <summary>The array part t[1], t[2] ... t[#t], each value converted to T.</summary>
        public T[] ToArray<T>()
        {
            IntPtr L = mgr.LuaState;
            mgr.ReleaseRefs();
            int top = LuaDLL.lua_gettop(L);
            PushRef(L);
            int count = (int)LuaDLL.lua_objlen(L, -1);
            List<T> list = new List<T>(count);
            for (int i = 1; i <= count; i++)
            {
                LuaDLL.lua_rawgeti(L, top + 1, i);
                object value = mgr.ToObject(L, -1);
                LuaDLL.lua_settop(L, top + 1);
                if (value == null || value is T)
                {
                    list.Add((T)value);
                }
                else
                {
                    list.Add((T)Convert.ChangeType(value, typeof(T)));
                }
            }
            LuaDLL.lua_settop(L, top);
            return list.ToArray();
        }
    }

    public class LuaFunction : LuaBase
    {
        internal LuaFunction(LuaScriptMgr mgr, int reference) : base(mgr, reference)
        {
        }

        /// <summary>
        /// Calls the function with the arguments (see LuaScriptMgr.Push) and returns all its results
        /// (numbers as double, tables as LuaTable). A Lua error is thrown as LuaScriptException.
        /// </summary>
        public object[] Call(params object[] args)
        {
            IntPtr L = mgr.LuaState;
            mgr.ReleaseRefs();
            int top = LuaDLL.lua_gettop(L);
            PushRef(L);
            foreach (object arg in args)
            {
                LuaScriptMgr.Push(L, arg);
            }
            LuaScriptMgr.Call(L, args.Length, LuaDLL.LUA_MULTRET);
            return mgr.PopResults(top);
        }
    }
}
