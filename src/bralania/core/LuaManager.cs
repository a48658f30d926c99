using System;
using System.Collections.Generic;

namespace bralania.core
{
    // lua扩展---------------------------------------

    /// <summary>
    /// Owns the game's one Lua state. Sources are added by name and run together by AppendSrcs;
    /// the Lua classes they define are loaded by name with LoadLuaClass.
    /// </summary>
    public partial class LuaManager
    {
        private static LuaManager ins;

        public static LuaManager Ins
        {
            get
            {
                if (ins == null)
                {
                    ins = new LuaManager();
                }
                return ins;
            }
        }

        private LuaScriptMgr lua;
        // 待运行的Lua源码 (名字, 源码), 按加入顺序
        private List<KeyValuePair<string, string>> srcs = new List<KeyValuePair<string, string>>();

        private LuaManager()
        {
            lua = new LuaScriptMgr();
            // 注册给Lua用的C#类, 在任何源码运行之前
            RegisterWraps(lua.LuaState);
        }

        /// <summary>
        /// Registers the C# classes that scripts use on the state L; written beside the list of
        /// those classes (PObjectMappings).
        /// </summary>
        partial void RegisterWraps(IntPtr L);

        /// <summary>
        /// Adds a source under its name; it runs at the next AppendSrcs.
        /// </summary>
        public void AddLuaSrc(string name, string text)
        {
            srcs.Add(new KeyValuePair<string, string>(name, text));
        }

        /// <summary>
        /// Runs every added source, in the order added, in the one Lua state. A syntax or run-time
        /// error is thrown as LuaScriptException.
        /// </summary>
        public void AppendSrcs()
        {
            List<KeyValuePair<string, string>> added = srcs;
            srcs = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> src in added)
            {
                lua.DoString(src.Value, src.Key);
            }
        }

        /// <summary>
        /// The Lua class that the sources define as the global table className.
        /// </summary>
        public LuaClass LoadLuaClass(string className)
        {
            return LuaClass.Create(className, lua);
        }
    }
}
