using System;
using bralania.core;

namespace bralania.god.skill
{
    /// <summary>
    /// What Lua sees of a skill (table "Skill"); after Dispose any read fails.
    /// </summary>
    public class SkillPO : IDisposable, PObject
    {
        private Skill skill;

        public SkillPO(Skill skill)
        {
            this.skill = skill;
        }

        public int level
        {
            get { return skill.Level; }
        }

        public void Dispose()
        {
            skill = null;
        }
    }
}
