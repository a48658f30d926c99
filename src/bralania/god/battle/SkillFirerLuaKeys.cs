namespace bralania.god.battle
{
    /// <summary>
    /// Key strings passed to Lua; changing one breaks any script that reads it.
    /// </summary>
    public static class SkillFirerLuaKeys
    {
        /// <summary>
        /// skillLevel
        /// </summary>
        public const string SKILL_LEVEL = "skillLevel";

        /// <summary>
        /// skill
        /// </summary>
        public const string SKILL = "skill";

        /// <summary>
        /// releaser
        /// </summary>
        public const string RELEASER = "releaser";
    }
}
