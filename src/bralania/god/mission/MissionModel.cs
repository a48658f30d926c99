/*
 * Declares a mission's static data: type, accept level and auto-accept, abandon and immediate
 * submit or finish flags, provider and submit NPC IDs, award pack, an optional operation with
 * string parameters, special type, icon, priority and visibility.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.mission
{
    public interface MissionModel : ItemModel
    {
        MissionType GetMissionType();
        bool IsAutoAccept();
        int AcceptLevel { get; }
        bool CanAbandon();
        bool CanSubmitImmediate();
        bool CanFinishImmediate();
        int ProviderNPC { get; }
        int SubmitNPC { get; }
        AwardPack GetAwardPack();
        MissionOperationType GetMissionOperationType();
        bool HasOperation();
        List<string> OperationParam { get; }
        MissionSpecialType GetMissionSpecialType();
        int IconID { get; }
        int Priority { get; }
        bool CanShow();
    }
}
