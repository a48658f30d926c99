/*
 * Declares an effect's static data: ID, delay and timeout, description, reversal and once flags,
 * audio names with a separate list of delays, and a mount point.
 */
using System.Collections.Generic;
using bralania.god.battlestage;

namespace bralania.god.skill
{
    public interface EffectModel
    {
        string ID { get; }
        int Delay { get; }
        int Timeout{ get; }
        string Desc{ get; }
        bool IsNoReversal { get; }
        IList<string> AudioNameList { get; }
        IList<int> AudioDelayList { get; }
        bool IsOnce { get; }

        EffectMountPoint MountPoint { get; }
    }
}
