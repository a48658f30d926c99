/*
 * Maps each player system-setting type to a triple of local-data key, default flag and an action
 * that applies the setting; the static constructor fills it once for muting effect audio, muting
 * music and the energy push notice. The extension methods look a type up in that table: DoSysSet
 * runs its action, IsPush returns its flag (false, false and true for the three entries) and
 * GetLocalDataKey returns its key. An unlisted type does nothing, gives false or gives an empty
 * string.
 */
using System;
using System.Collections.Generic;
using bralania.god.fighter;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using dto;

namespace bralania.god.player
{
    /// <summary>
    /// 玩家系统设置类型
    /// </summary>
    public static class GodPlayerSysSetTypes
    {
        private static Dictionary<PlayerSysSetType, ED3<string, bool, Action<bool>>> DATA = new Dictionary<PlayerSysSetType, ED3<string, bool, Action<bool>>>();
        static GodPlayerSysSetTypes()
        {
            DATA.Add(PlayerSysSetType.MUTE_AUDIO, ED3<string, bool, Action<bool>>.N("IsMuteUIEffectAudio", false, (param) => //静音
            {
                God.AudioManager.MuteAudio(param);
            }));
            DATA.Add(PlayerSysSetType.MUTE_MUSIC, ED3<string, bool, Action<bool>>.N("IsMuteMusicAudio", false, (param) => //静音
            {            
                God.AudioManager.MuteMusic(param);
            }));
            DATA.Add(PlayerSysSetType.PUSH_ENERGY, ED3<string, bool, Action<bool>>.N("IsPushEnergy", true, (param) => //更新push energy
            {
                // Unlike the mute entries, this action only saves the flag as text, "True" or
                // "False", under its local-data key.
                God.LocalData.SetString("IsPushEnergy", param.ToString());
            }));
        }
        public static void DoSysSet(this PlayerSysSetType self, bool param) 
        {
            if (DATA.ContainsKey(self))
            {
                DATA[self].V3(param);
            }
        }
        public static bool IsPush(this PlayerSysSetType self) 
        {
            if (DATA.ContainsKey(self))
            {
                return DATA[self].V2;
            }
            return false;
        }

        public static string GetLocalDataKey(this PlayerSysSetType self)
        {
            if (DATA.ContainsKey(self))
            {
                return DATA[self].V1;
            }
            return string.Empty;
        }
    }
}
