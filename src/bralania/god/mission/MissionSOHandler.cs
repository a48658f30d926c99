/*
 * Turns successful GetMissionPack responses into MissionPack objects stored in MissionOwner, then
 * announces the change.
 */
using bralania.god.basal;
using dto;
using bralania.god.server;
using bralania.god.common;
using bralania.god.mission;

namespace bralania.god.mission
{
    class MissionSOHandler : SOHandler
    {
        public MissionSOHandler()
        {

        }

        protected override void OnInit()
        {
            AddListen(MissionService.OPERATION_ID_GetMissionPack, GetMissionPackHandler, SOListenType.SUCCEED);
        }

        private void GetMissionPackHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                // A null packList adds nothing, but the owner change event below still fires.
                MissionPackListDTO dto = response.GetDTO<MissionPackListDTO>();
                if (dto.packList != null)
                {
                    foreach (MissionPackDTO dataItem in dto.packList)
                    {
                        MissionPack mission_pack = new MissionPack();
                        mission_pack.ItemID = dataItem.itemID;
                        mission_pack.StartTime = dataItem.startTime;
                        mission_pack.CloseTime = dataItem.closeTime;
                        // The numeric missionType from the DTO is cast straight to MissionType, so
                        // an unknown number becomes an undefined enum value rather than an error.
                        mission_pack.MissionType = (MissionType)dataItem.missionType;
                        DomainUtil.MissionOwner.AddMissionPack(mission_pack);
                    }
                }
                // Fires once per response, after all packs are added, with null args.
                MissionEventsEx.GetOnMissionOwnerChange(MissionEventsEx.GetMissionEvents(God.Context)).Trigger(this, null);
            }
        }
    }
}
