/*
 * Maps AvatarState values to the Animator trigger names that Avatar.Trigger and ResetTrigger fire,
 * and maps names back with ForTriggerName. The two tables hold the same ten pairs in opposite
 * directions, so a new state must be added to both.
 */
using System;
using System.Collections.Generic;
namespace bralania.god.battlestage
{
    public static class AvatarTriggers
    {
        private class Data
        {
            public String triggerName;
        }

        private static Dictionary<AvatarState, Data> DATAS = new Dictionary<AvatarState, Data>
        {
            {AvatarState.READY, new Data{ triggerName = "ready"}},
            {AvatarState.ATTACK_1, new Data{ triggerName = "attack_1"}},
            {AvatarState.ATTACK_2, new Data{ triggerName = "attack_2"}},
            {AvatarState.ATTACK_3, new Data{ triggerName = "attack_3"}},
            {AvatarState.ATTACK_4, new Data{ triggerName = "attack_4"}},
            {AvatarState.ATTACK_5, new Data{ triggerName = "attack_5"}},
            {AvatarState.RUN, new Data{ triggerName = "run"}},
            {AvatarState.CELEBRATE, new Data{ triggerName = "celebrate"}},
            {AvatarState.HURT, new Data{ triggerName = "hurt"}},
            {AvatarState.DRAMA_1, new Data{ triggerName = "drama_1"}}
        };

        private static Dictionary<String, AvatarState> MAPPING = new Dictionary<String, AvatarState>
        {
            {"ready", AvatarState.READY },
            {"attack_1", AvatarState.ATTACK_1 },
            {"attack_2", AvatarState.ATTACK_2 },
            {"attack_3", AvatarState.ATTACK_3 },
            {"attack_4", AvatarState.ATTACK_4 },
            {"attack_5", AvatarState.ATTACK_5 },
            {"run", AvatarState.RUN },
            {"celebrate", AvatarState.CELEBRATE },
            {"hurt", AvatarState.HURT },
            {"drama_1", AvatarState.DRAMA_1 }
        };

        public static String GetTriggerName(this AvatarState self)
        {
            // Dictionary indexer: a state missing from DATAS throws KeyNotFoundException.
            return DATAS[self].triggerName;
        }

        public static AvatarState ForTriggerName(String triggerName)
        {
            // Matching is case-sensitive, and an unknown name throws KeyNotFoundException rather
            // than returning a default.
            return MAPPING[triggerName];
        }
    }
}
