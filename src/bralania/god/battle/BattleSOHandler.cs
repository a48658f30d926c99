/*
 * Starts a battle whenever any of six battle operations succeeds. OnInit binds one identical
 * success handler per operation ID. Each handler reads the BattlefieldDTO from the response and
 * passes it to the local service's CreateBattle.
 */
namespace bralania.god.battle
{
	using DTO = dto.BattlefieldDTO;

	public class BattleSOHandler : bralania.god.basal.SOHandler
	{
		protected override void OnInit ()
		{
			// Only the SUCCEED listen type is registered, so failed responses reach none of these
			// handlers.
			this.AddListen(server.BattleService.OPERATION_ID_CampaignBattle, delegate(bralania.god.basal.GodResponse response)
			{
				this.CreateBattle(response);
			}, bralania.god.basal.SOListenType.SUCCEED);
			
			this.AddListen(server.BattleService.OPERATION_ID_TrialBattle, delegate(bralania.god.basal.GodResponse response)
			{
				this.CreateBattle(response);
			}, bralania.god.basal.SOListenType.SUCCEED);
			
			this.AddListen(server.BattleService.OPERATION_ID_TotemSecretBattle, delegate(bralania.god.basal.GodResponse response)
			{
				this.CreateBattle(response);
			}, bralania.god.basal.SOListenType.SUCCEED);
			
			this.AddListen(server.BattleService.OPERATION_ID_ExpeditionLevelsBattle, delegate(bralania.god.basal.GodResponse response)
			{
				CreateBattle(response);
			}, bralania.god.basal.SOListenType.SUCCEED);
			
			this.AddListen(server.BattleService.OPERATION_ID_ColosseoBattle, delegate(bralania.god.basal.GodResponse response)
			{
				CreateBattle(response);
			}, bralania.god.basal.SOListenType.SUCCEED);
			
			this.AddListen(server.BattleService.OPERATION_ID_UnionCastleBattle, delegate(bralania.god.basal.GodResponse response)
			{
				CreateBattle(response);
			}, bralania.god.basal.SOListenType.SUCCEED);
		}
		
		private void CreateBattle(bralania.god.basal.GodResponse response)
		{
			// All six operations share this path, so every response is read as the same DTO type.
			DTO battlefieldDTO = response.GetDTO<DTO>();

			BattleUtil.GetLocalService().CreateBattle(battlefieldDTO);
		}
	}
}
