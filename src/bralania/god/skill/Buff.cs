/*
 * Declares a live buff: its BuffModel plus a status lookup by BuffStatusType, available as a test,
 * as a status object or as a value.
 */
using bralania.god.basal;

namespace bralania.god.skill
{
    public interface Buff : Item
    {
        BuffModel Model { get; }
        BuffStatus GetStatus(BuffStatusType statusType);
        bool HasStatus(BuffStatusType statusType);
        BuffStatusValue GetStatusValue(BuffStatusType statusType);
    }
}
