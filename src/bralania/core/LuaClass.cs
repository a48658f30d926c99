using System;
using LuaInterface;

namespace bralania.core
{
    // lua扩展---------------------------------------

    /// <summary>
    /// Lua class.
    /// </summary>
    public class LuaClass
    {

        private string className;
        private LuaScriptMgr lua;

        /// <summary>
        /// Instances come only from Create.
        /// </summary>
        private LuaClass() { }

        /// <summary>
        /// Create the specified className, lua.
        /// </summary>
        /// <param name="className">Lua class name.</param>
        /// <param name="lua">Lua.</param>
        internal static LuaClass Create(string className, LuaScriptMgr lua)
        {
            LuaClass self = new LuaClass();
            self.className = className;
            self.lua = lua;

            return self;
        }

        /// <summary>
        /// Create a new object of this lua class.
        /// </summary>
        public LuaObject NewObject()
        {
            LuaTable t = lua.GetLuaTable(className);
            LuaFunction func = t.RawGetFunc("New");
            // New is called with the class table as its first argument, matching Lua's t:New()
            // call. Only the first return value is used.
            object[] rs = func.Call(t);

            if (rs != null && rs.Length > 0)
            {
                // Throws InvalidCastException if New returns something other than a table.
                return LuaObject.Create((LuaTable)rs[0]);
            }

            // Reached when New returns no values.
            throw new Exception("创建Lua对象失败!!");
        }
    }

}
