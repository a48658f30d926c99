/*
 * Registers handlers for successful responses to the mop-up and buy-challenge-times operations. A
 * buy response is turned into a fresh CampaignLevelInfo, passed to
 * CampaignOwner.UpdateCampaignLevelInfo and announced through onChangedCampaignDomain. A mop-up
 * response refills the shared CampaignMopUpAwardInfo with the extra awards and one
 * CampaignMopUpAward per entry in the response.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.server;

namespace bralania.god.campaign 
{
	class CampaignSOHandler : SOHandler
	{
		public CampaignSOHandler () 
		{

		}

		protected override void OnInit ()
		{
			AddListen (CampaignService.OPERATION_ID_MopUp, GetMopUpInfoHandler, SOListenType.SUCCEED);
			AddListen (CampaignService.OPERATION_ID_BuyChallangeTimes, UpdateCampaignLevel, SOListenType.SUCCEED); 
		}

		private void UpdateCampaignLevel(GodResponse response)
		{
			// Although the listener is registered for success, the flag is checked again before
			// the DTO is read.
			if (response.Succeed == true) {
				dto.CampaignLevelsDTO levelsDTO = response.GetDTO<dto.CampaignLevelsDTO>();
				CampaignLevelInfo campaignLevelInfo = SetCampaignLevelsInfo(levelsDTO);
				CampaignOwner owner = DomainUtil.CampaignOwner;
				owner.UpdateCampaignLevelInfo(campaignLevelInfo);
				CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Trigger (this, null);
			}
		}

		private CampaignLevelInfo SetCampaignLevelsInfo(dto.CampaignLevelsDTO dto)
		{
			CampaignLevelInfo campaignLevelInfo = new CampaignLevelInfo ();
			campaignLevelInfo.ItemID = dto.levelsID;
			campaignLevelInfo.RemainTimers = dto.remainTimes;
			// The numeric star and state values are cast straight to the BattleMark and
			// LevelsState enums.
			campaignLevelInfo.Star = (BattleMark)dto.star;
			campaignLevelInfo.State = (LevelsState)dto.state;
			campaignLevelInfo.BuyTimeCost = ActionResult.Create (dto.buyTimesCost);
			campaignLevelInfo.BuyTimes = dto.buyTimes;
			campaignLevelInfo.BuyLimitTimes = dto.buyLimitTimes;

			return campaignLevelInfo;
		}
		private void GetMopUpInfoHandler (GodResponse response) 
		{
			if (response.Succeed == true) {
				CampaignMopUpAwardInfo info =  DomainUtil.CampaignMopUpAwardInfo;
				dto.CampaignMopUpDTO mopUpInfoDTO = response.GetDTO<dto.CampaignMopUpDTO>();
				info.ExtendAwardList =  AwardList.Create (mopUpInfoDTO.extendAwardList);
				// The old list is cleared before refilling, so it holds only the latest mop-up's
				// entries in response order.
				if (info.CampaignMopUpAwardList.Count > 0){
					info.CampaignMopUpAwardList.Clear();
				}
				foreach (dto.CampaignMopUpAwardDTO mopUpDTO in mopUpInfoDTO.awardList) {
					info.CampaignMopUpAwardList.Add (SetCampaignMopUpAward(mopUpDTO));
				}
			}
		}

		private CampaignMopUpAward SetCampaignMopUpAward(dto.CampaignMopUpAwardDTO dto)
		{
			CampaignMopUpAward campaignMopUpAward = new CampaignMopUpAward ();
			// An entry with a null award list leaves AwardList at whatever CampaignMopUpAward
			// starts with.
			if (dto.awardList != null) {
				campaignMopUpAward.AwardList = AwardList.Create(dto.awardList);
			}
			return campaignMopUpAward;
		}
	}
}
