/*
 * Registers success listeners for player service operations and writes their results into the
 * shared Player domain. Rename and head-change responses carry a RoleDTO, which is copied into
 * DomainUtil.Player before onChangedRoleDomain fires. A rename-cost response is stored as
 * Player.RenameCost, and a gift-card response is shown as a goods reward.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.server;
using bralania.god.role;
using bralania.god.main;
using dto;

namespace bralania.god.player
{
    class PlayerSOHandler : SOHandler
    {
        public PlayerSOHandler()
        {
        }

        protected override void OnInit()
        {
            // Rename and head change share one handler because both replies are read as a RoleDTO.
            AddListen(PlayerService.OPERATION_ID_Rename, GetRoleInfoHandler, SOListenType.SUCCEED);
            AddListen(PlayerService.OPERATION_ID_ChangeHead, GetRoleInfoHandler, SOListenType.SUCCEED);
            AddListen(PlayerService.OPERATION_ID_GetRenameCost, GetRenameCostHandler, SOListenType.SUCCEED);
            AddListen(PlayerService.OPERATION_ID_UseGifCard, UseGilfCardHandler, SOListenType.SUCCEED);
        }
        private void UseGilfCardHandler(GodResponse response)
        {
            AwardListDTO dto = response.GetDTO<AwardListDTO>();
            AwardList list = AwardList.Create(dto);
            MissionUtil.ShowGoodsReward(new AwardPack(list.GetAwardList()));
        }
        

        private void GetRenameCostHandler(GodResponse response)
        {
            Player player = DomainUtil.Player;
            ActionResultDTO dto = response.GetDTO<ActionResultDTO>();
            // The rename panel reads this stored value to show the cost when its Player is
            // assigned.
            player.RenameCost = ActionResult.Create(dto);
        }

        private void GetRoleInfoHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                RoleDTO dto = response.GetDTO<RoleDTO>();
                Player player = DomainUtil.Player;

                player.PlayerID = dto.playerID;
                player.Name = dto.name;
                player.Head = dto.head;
                // The gender integer is cast by number to the Gender enum.
                player.Gender = (Gender)dto.gender;

                // Fired only after all four fields are copied, so listeners see a consistent
                // player.
                God.Context.GetPlayerEvents().onChangedRoleDomain.Trigger(this, null);
            }
        }

    }
}
