/*
 * Keeps a fixed, read-only table of the types exposed to Lua, each with a name, and uses those
 * names to register the Lua wraps. RegisterWraps walks the table in order and calls a static
 * Register method on each matching wrap class, passing the Lua state pointer.
 */
namespace bralania.god.main
{
    using System;
    using bralania.core;
    using System.Collections.Generic;
    using bralania.god.battle;
    using bralania.god.basal;
    using bralania.god.skill;

    public static class PObjectMappings
    {
        /// <summary>
        /// AsReadOnly makes any attempt to add or remove entries through Mappings throw
        /// NotSupportedException.
        /// </summary>
        private static IList<MappingItem> mappings =
            new List<MappingItem>()
            {
                MappingItem.Create(typeof(BralaniaLib),                         "Bralania"),
                MappingItem.Create(typeof(GuideParam.GuideParamPO),         "GuideParam"),
                MappingItem.Create(typeof(BattlerPO),                       "Battler"),
                MappingItem.Create(typeof(SkillPO),                         "Skill"),
                MappingItem.Create(typeof(FireBout.FireBoutPO),             "FireBout"),
                MappingItem.Create(typeof(SkillFirer.SkillFirerPO),         "SkillFirer"),
            }.AsReadOnly();

        public static IList<MappingItem> Mappings { get { return mappings; } }
        
       
        public struct MappingItem
        {
            public Type pObjType;
            public string name;

            public static MappingItem Create(Type pObjType, string name)
            {
                return new MappingItem
                {
                    pObjType = pObjType,
                    name = name
                };
            }
        }
    }
}

namespace bralania.core
{
    using System;
    using bralania.god.main;

    public partial class LuaManager
    {
        /// <summary>
        /// Each type of PObjectMappings is registered by the wrap named after it ("Battler":
        /// BattlerWrap.Register).
        /// </summary>
        partial void RegisterWraps(IntPtr L)
        {
            foreach (PObjectMappings.MappingItem item in PObjectMappings.Mappings)
            {
                // Type.GetType with a bare name searches only the calling assembly and mscorlib,
                // so each wrap must be a top-level class with no namespace there; throwOnError
                // makes a missing wrap fail at once.
                Type.GetType(item.name + "Wrap", true).GetMethod("Register").Invoke(null, new object[] { L });
            }
        }
    }
}
