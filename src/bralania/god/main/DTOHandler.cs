/*
 * Applies the change sets carried by server responses to the client's domain owners. HandleDTO
 * acts only on a WithAlterDTO, and HandleAlter passes each of its parts to a handler in a fixed
 * order. Each handler skips a null part, updates the matching owner and, in most cases, raises an
 * event so listeners can refresh. Set* helpers turn DTOs into domain info objects, and
 * SetFormation and SetCampaignChapter are public so the same conversion can be used elsewhere.
 */
using System;
using System.Collections.Generic;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.mission;
using bralania.god.package;
using bralania.god.trial;
using bralania.god.shop;
using bralania.god.module;
using bralania.god.expedition;
using bralania.god.player;
using dto;
using bralania.god.totemsecret;
using bralania.god.union;

namespace bralania.god.main
{
    public static class DTOHandler
    {   
        /// <summary>
        /// Any DTO that is not a WithAlterDTO passes through with no effect.
        /// </summary>
        public static void HandleDTO(DTO dto)
        {    
            if(dto is WithAlterDTO)
			    HandleAlter( (WithAlterDTO) dto);
        }
    
      
       
		/// <summary>
		/// The handlers run in this fixed order, so state written early is visible later. Challenge
		/// levels from _expeditionChallangeLevels are stored before HandleExpeditionTeamStatusAlter
		/// looks them up by id. Fighters received are added before experience and fight-status
		/// changes update fighters. Campaign levels are applied before the chapter alter reads the
		/// current chapter.
		/// </summary>
		private static void HandleAlter (WithAlterDTO dto)
		{
			HandleResourcesAlter (dto._resourcesAlterList);
			HandleMissionAlter (dto._missionAlterList);			
			HandleGoodsAlter (dto._goodsAlterList);
			HandleFightersAlter (dto._fighterReceiveList);			
			HandleCampaignLevelsAlter (dto._campaignLevelsAlterList);
			HandleCampaignChapterAlter (dto._campaignChapterAlter);
			HandleCampaignGodAward (dto._campaignGodAward);				
			HandleShopState (dto._shopStateAlterList);
			HandleExpeditionChallangeLevels (dto._expeditionChallangeLevels);
			HandleVIPAlter (dto._vipAlter);
			HandleColosseoRankAlter(dto._colosseoRankAlter);
			HandleReceiveExps(dto._receiveExps);
			HandleOpenModulesList(dto._openFuncSysList);
			HandleNewMail(dto._newMail);
			HandleTrialAlter(dto._trialAlterList);
			HandleShopAlter(dto._shopAlterList);
			HandleTotemSecretUpdate(dto._totemSecretUpdate);
			HandleFightStatusChangeList(dto._fightStatusChangeList);
			HandleGameDTO(dto._game);
			HandleExpeditionTeamStatusAlter(dto._expeditionTeamStatusAlter);
			HandlePayPlan(dto._payPlanAlterList);	
			HandleUnionWarCastle(dto._castle);
			HandleUnionWarInfo(dto._unionWarInfo);
		}
		/// <summary>
		/// Each plan is passed to UpdatePayPlan with false as its second argument. One
		/// owner-changed event follows the whole list, and it fires even when the list is empty.
		/// </summary>
		private static void HandlePayPlan(List<PayPlanDTO> list)
		{
			if(list!=null)
			{
				foreach(var obj  in list)
				{
					DomainUtil.PayPlanOwner.UpdatePayPlan(obj, false);
				}
				PlayerEventsEX.GetPlayerEvents(God.Context).onPayPlanOwnerChanged.Trigger(DomainUtil.PayPlanOwner);			
			}
		}
		private static void HandleGameDTO(GameDTO dto){
			if(dto!=null){
				GameDataProcessor.Ins.Process(dto);
			}
		}
		/// <summary>
		/// Every change is applied first, and then a single owner-changed event fires, so listeners
		/// see the whole batch at once.
		/// </summary>
		private static void HandleFightStatusChangeList (List<FightStatusChangeDTO> fightStatusChangeList)
		{
			if(fightStatusChangeList!=null)
			{
				FighterOwner owner = DomainUtil.FighterOwner;
				foreach(FightStatusChangeDTO vo in fightStatusChangeList){
					owner.UpdateFighter(vo);
				}
				FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(owner, new EventArgs());
			}
		}
		private static void HandleTotemSecretUpdate (TotemSecretDTO dto)
		{
			if(dto!=null)
			{
				// Only the space time is taken from the DTO; the rest of the totem secret state is
				// left unchanged.
				TotemSecretOwner totemSecretOwner = God.GetDomain<TotemSecretOwner>();
				totemSecretOwner.SetSpaceTime(dto.spaceTime);
			}
		}
		
		/// <summary>
		/// Each int is cast to ShopType and that shop is flagged with SetRefresh(true). Nothing
		/// else about the shop changes here, and no event is raised.
		/// </summary>
		private static void HandleShopAlter (List<int> list)
		{
			if(list!=null)
			{
				foreach(int type in list)
				{
					ShopType shopType = (ShopType)type;					
					DomainUtil.ShopOwner.SetRefresh(shopType, true);
				}
			}
		}
		
		/// <summary>
		/// A fresh TrialInfo is built for each entry. Its Classify is copied from the currently
		/// selected trial, not from the DTO, so every trial in one batch gets the selected trial's
		/// Classify. SelectTrialInfo must therefore be set whenever the list has entries.
		/// </summary>
		private static void HandleTrialAlter (List<TrialDTO> list)
		{
			if(list!=null){
				TrialOwner owner = God.GetDomain<TrialOwner>();
				TrialInfo oldinfo = owner.SelectTrialInfo;
				foreach(TrialDTO vo in list){
					TrialInfo newinfo = new TrialInfo();
					newinfo.ItemID = vo.itemID;
					newinfo.Open = vo.open;
					newinfo.RemainTimes = vo.remainTimes;
					newinfo.Classify = oldinfo.Classify;
					newinfo.TrialLevelType = (TrialLevel)vo.level;
					newinfo.SetSpaceTime(vo.spaceTime);
					owner.UpdateTrial(newinfo);
				}
			}
		}
		
		/// <summary>
		/// Each id marks that GodFuncSys as open. The onOpenModule event then carries the whole id
		/// list, not just the newly opened ones.
		/// </summary>
		private static void HandleOpenModulesList (List<int> list)
		{
			if(list!=null){
				FuncSysOwner owner = DomainUtil.FuncSysOwner;
				foreach(int item in list){
					owner.UpdateFuncSysMap((GodFuncSys)item,true);
				}				
				ManorEventsEX.GetManorEvents(God.Context).onOpenModule.Trigger(owner, FuncSycArgs.Create(list));
			}
		}
		
		/// <summary>
		/// The level is read before the experience is applied and compared afterwards. For example,
		/// level 9 before and 11 after raises one upgrade event with (9, 11), so a jump of several
		/// levels still gives one event.
		/// </summary>
		private static void HandleReceiveExps (List<FighterReceiveExpDTO> list)
		{
			if(list!=null){
				FighterOwner owner = DomainUtil.FighterOwner;
				// The player's level is the lord's, so a lord levelled here is the player upgraded.
				int oldLevel = DomainUtil.Player.Level;
				foreach(FighterReceiveExpDTO vo in list){
					owner.UpdateFighter(vo);
				}
				FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger (owner, new System.EventArgs ());
				if(DomainUtil.Player.Level > oldLevel)
					PlayerEventsEX.GetPlayerEvents(God.Context).onPlayerUpgraded.Trigger(owner, PlayerUpgradedArgs.Create(oldLevel, DomainUtil.Player.Level));
			}
		}
		
		private static void HandleVIPAlter (VipDTO dto)
		{
			if(dto!=null)
			{
                VIPOwner owner = DomainUtil.VIPOwner;		
                owner.Update(dto.level,dto.exp,dto.maxExp);
			}
		}
		
		
		/// <summary>
		/// The team's first formation replaces the formation of the stored challenge level and of
		/// the expedition level that have the DTO's id. Both may match. When either matches,
		/// formations must hold at least one entry.
		/// </summary>
		private static void HandleExpeditionTeamStatusAlter (TeamInfoDTO dto)
		{		
			if(dto!=null)
			{
				ExpeditionOwner owner = DomainUtil.ExpeditionOwner;
				if(owner.HasChallangeLevel(dto.id)){
						ExpeditionChallangeLevelInfo challangelevel = owner.GetExpeditionChallangeLevelsInfo(dto.id);
						challangelevel.Formation = SetFormation(dto.formations[0]);
						owner.UpdateExpeditionChallangeLevel(challangelevel);
				}
				if(owner.HasExpeditionLevel(dto.id)){
					ExpeditionLevelInfo levelinfo = owner.GetExpeditionLevelInfo(dto.id);
					levelinfo.Formation = SetFormation(dto.formations[0]);
					owner.UpdateExpeditionLevel(levelinfo);
				}
				
			}
		}
		
		/// <summary>
		/// Each DTO is converted and stored by its info. OnHasNewMystical fires once after the
		/// loop, and it fires even for an empty list.
		/// </summary>
		private static void HandleExpeditionChallangeLevels (List<ExpeditionChallangeLevelsDTO> expeditionChallangeLevelsList)
		{
			if(expeditionChallangeLevelsList!=null)
			{
				ExpeditionOwner owner = DomainUtil.ExpeditionOwner;	
				foreach(ExpeditionChallangeLevelsDTO dto in expeditionChallangeLevelsList){
				    owner.UpdateExpeditionChallangeLevel(SetExpeditionChallangeLevelsInfo(dto));
				}
				ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnHasNewMystical.Trigger(owner);	
			}
		}
		
		
		/// <summary>
		/// Copies level and guard fields, so dto.guard must be present. Formation is set only when
		/// the guard has at least one formation; otherwise it keeps the new info's default.
		/// </summary>
		private static ExpeditionChallangeLevelInfo SetExpeditionChallangeLevelsInfo (ExpeditionChallangeLevelsDTO dto)
		{
			ExpeditionChallangeLevelInfo info = new ExpeditionChallangeLevelInfo ();
			info.TeamID = dto.guard.id;
			info.ID = dto.ID;
			info.ItemID = dto.itemID;
			info.Node = dto.node;
			info.SetRemainTime(dto.remainTime);
			info.State = (campaign.LevelsState)dto.state;
			info.GuadeName = dto.guard.name;
			info.GuadePlayerID = dto.guard.playerID;
			info.GuadeHead = dto.guard.head;
			info.GuadeLevel = dto.guard.level;
			
			if (dto.guard.formations.Count > 0)
				info.Formation = SetFormation (dto.guard.formations [0]);
			
			return info;
		}
		
		/// <summary>
		/// A null DTO yields an empty formation. Fighters from indexList are added in list order. A
		/// totem, when present, is stored in Totem and also added to the fighter list after the
		/// others.
		/// </summary>
		public static FighterFormation SetFormation(FormationInfoDTO dto)
		{
			FighterFormation formation = new FighterFormation();
			
			if(dto != null)
			{
				formation.FormationItemID = dto.itemID;
				formation.Power = dto.power;
				if(formation.GetFighterList().Count > 0)
					formation.GetFighterList().Clear();
				foreach(FighterInfoDTO vo in dto.indexList)
				{
					formation.SetFighter(SetFighterInfo(vo));
				}
				if(dto.totem!=null){
					formation.Totem = SetFighterInfo(dto.totem);
					formation.SetFighter(formation.Totem);
				}
				
			}
			return formation;
		}
		
		/// <summary>
		/// A plain field copy; fighterType and qualityID are cast to their enums.
		/// </summary>
		private static FighterInfo SetFighterInfo(FighterInfoDTO dto)
		{
			return new FighterInfo(){
				ID = dto.id,//服务器下发武将的ID
				Index = dto.index, // 武将编队序号
				ItemID = dto.itemID,// 武将模版ID
				Level = dto.level,// 武将等级
				Star = dto.star, // 武将星级
				
				FighterType = (FighterType)dto.fighterType, // 武将类型
				FighterQuality = (FighterQuality)dto.qualityID, // 武将品质
				
				HP = dto.HP,// 当前HP
				MP = dto.MP,// 当前MP
				MaxHP = dto.maxHP,// 最大HP
				MaxMP = dto.maxMP // 最大MP
			};
		}
		
		/// <summary>
		/// For each state, the close-space time and ever-open flag are stored. A mystical or
		/// black-market shop also opens its tip view with the raw shop type. It then raises
		/// onShowBuilding with the building id read from PValue, defaulting to 0 when the key is
		/// absent.
		/// </summary>
		private static void HandleShopState (List<ShopStateDTO> shopStateDTOList)
		{
			if(shopStateDTOList != null)
			{
				foreach(ShopStateDTO dto in shopStateDTOList)
				{
					ShopType shopType = (ShopType)dto.shopType;
					ShopOwner owner = DomainUtil.ShopOwner;
					owner.SetCloseSpaceTime(shopType,dto.closeSpace);	
					owner.SetEverOpen(shopType,dto.everOpen);
					if(shopType.Equals(ShopType.MYSTICAL)){
						God.ViewManager.OpenView(ViewKeys.CAMPAIGN_MYSTICAL_SHOP_TIP_VIEW,dto.shopType);
						ManorEventsEX.GetManorEvents(God.Context).onShowBuilding.Trigger(DomainUtil.ShopOwner,ShowBuildingArgs.Create(God.GetPValue().GetInt("MYSTICAL_SHOP_BUILDING_ID",0))); 
					}else if(shopType.Equals(ShopType.BLACK)){
						God.ViewManager.OpenView(ViewKeys.CAMPAIGN_BLACK_MARKET_SHOP_TIP_VIEW,dto.shopType);
						ManorEventsEX.GetManorEvents(God.Context).onShowBuilding.Trigger(DomainUtil.ShopOwner ,ShowBuildingArgs.Create(God.GetPValue().GetInt("BLACK_MARKET_BUILDING_ID",0))); 
					}
				}
			}
		}
		
		/// <summary>
		/// The existing award list is cleared first, so it ends up holding only this DTO's awards.
		/// If awardList is null, the list stays cleared and the panel event is not raised.
		/// </summary>
		private static void HandleCampaignGodAward(AwardListDTO dto){
			
			if(dto!=null){
				CampaignGodAward campaignAward = DomainUtil.CampaignGodAward;
				if(campaignAward.GetAwardList().Count > 0)
					campaignAward.GetAwardList().Clear();
				
				if(dto.awardList!=null){
					foreach(AwardDTO awardDto in dto.awardList){
						Award award = new Award(awardDto);					
						campaignAward.SetAward(award);
					}
					CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignGodAwardPanel.Trigger(campaignAward);			
				}
			}
			
		}
		
		/// <summary>
		/// The chapter is filed under the current campaign type unless it carries levels. In that
		/// case the type comes from the first level's model, so a chapter of another campaign type
		/// lands under its own type.
		/// </summary>
		private static void HandleCampaignChapterAlter(CampaignChapterDTO dto){
			if(dto != null)
			{	
				CampaignOwner owner = DomainUtil.CampaignOwner;
    			CampaignType campaignType = owner.CampaignParam.CurrCampaignType;
				
				if(dto.levelsList != null && dto.levelsList.Count > 0){
				    campaignType = DomainUtil.ItemModelOwner.GetModel<CampaignLevelsModel>(dto.levelsList[0].levelsID).GetCampaignType();	
				}
				
				// The new-chapter event is raised before the chapter is stored in the owner.
				CampaignEventsEx.GetCampaignEvents(God.Context).onOpenNewChapter.Trigger(owner, OpenNewChapterArgs.Create(dto.chapterNum));
				owner.UpdateCampaignChapter(campaignType, SetCampaignChapter(dto));
				
				int levelCount =1;
				// CurrItemID becomes the last level of the current chapter, so that chapter must
				// hold at least one level.
				if(owner.GetCurrCampaignChapter() != null){
					 levelCount = owner.GetCurrCampaignChapter().GetCampaignLevelInfoList().Count;
					 owner.CampaignParam.CurrItemID = owner.GetCurrCampaignChapter().GetCampaignLevelInfoList()[levelCount - 1].ItemID;
				}
				
				// Chapters up to the CAMPAIGN_MOVE_MAP_CHAPTER setting raise a domain change and
				// leave CurrChapter alone; later ones set CurrChapter. For example, with the
				// setting at 3, chapter 2 raises the event and chapter 5 sets CurrChapter to 5.
				if(dto.chapterNum <= God.GetPValue().GetInt("CAMPAIGN_MOVE_MAP_CHAPTER",0)){
					CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Trigger(owner, null);
				}else{				   
				   owner.CampaignParam.CurrChapter = dto.chapterNum;
				}
			}
		}
		
		/// <summary>
		/// Converts levels in list order, then boxes. Box i is paired with the star number at
		/// position i of the chapter's star list and an award list chosen by position. Position 0
		/// gets the normal award, 1 the middle and 2 the high; any further box gets an empty list.
		/// </summary>
		public static CampaignChapter SetCampaignChapter(CampaignChapterDTO dto){
			CampaignChapter campaignChapter = new CampaignChapter();
			campaignChapter.ChapterNum = dto.chapterNum;
			
			if(dto.levelsList != null)
			{
				foreach(CampaignLevelsDTO obj in dto.levelsList){
					campaignChapter.SetCampaignLevel(SetCampaignLevelsInfo(obj));
				}
			}
			
			if(dto.boxList != null)
			{
				if(campaignChapter.GetCampaignBoxInfoList().Count > 0)
					campaignChapter.ResetBoxInfoList();
				
				for(int i = 0; i < dto.boxList.Count; i++)
				{
					CampaignBoxDTO campaignBoxDTO = dto.boxList[i];
				    List<Award> awardList = new List<Award>();
					
					// When the star list is empty no box info is added at all. Otherwise it needs
					// at least as many entries as boxList.
					if(campaignChapter.GetCurBoxStarNumList().Count > 0)
					{
					    int starNum = campaignChapter.GetCurBoxStarNumList()[i];
				        switch(i)
				        {
				    	    case 0 :
								awardList = campaignChapter.GetNormalBoxAward();
								break;
							case 1 :
								awardList = campaignChapter.GetMiddleBoxAward();
								break;
							case 2 :
								awardList = campaignChapter.GetHighBoxAward();
								break;
					    }
					
					    campaignChapter.SetCampaignBoxInfoList(SetCampaignChapterBoxInfo(campaignBoxDTO, awardList, starNum, i));		
					}
				}	
			}		
			return campaignChapter;
		}
		
		/// <summary>
		/// Index records the box's position in boxList, and starNum is the value from the star list
		/// at that position.
		/// </summary>
		private static CampaignChapterBoxInfo SetCampaignChapterBoxInfo(CampaignBoxDTO dto, List<Award> list, int starNum, int index){
			
			return new CampaignChapterBoxInfo() { 
				Index = index,
				Gained = dto.gained,
				BoxActionID = dto.boxActionID,
				StarNum = starNum,
				 
				AwardList = list
			};
		}
		
		
		/// <summary>
		/// Stores each level, then points CurrItemID at the last level of the chapter whose number
		/// equals the chapter count for the current type. For example, four chapters held means
		/// chapter 4 is used. Any later chapter found this way must hold at least one level.
		/// </summary>
		private static void HandleCampaignLevelsAlter(List<CampaignLevelsDTO> CampaignLevelsList)
		{
			if(CampaignLevelsList == null) return ;
			
			CampaignOwner owner = DomainUtil.CampaignOwner;
			
			foreach(CampaignLevelsDTO dto in CampaignLevelsList)
			{
				CampaignLevelInfo campaignLevelInfo = SetCampaignLevelsInfo(dto);	
				owner.UpdateCampaignLevelInfo(campaignLevelInfo);				
			}
						
			int chapterCount =  owner.GetCampaignChapterList(owner.CampaignParam.CurrCampaignType).Count ;
			
			if(owner.GetCampaignChapter(owner.CampaignParam.CurrCampaignType ,chapterCount) != null)
			{
			 	int levelCount = owner.GetCampaignChapter(owner.CampaignParam.CurrCampaignType ,chapterCount).GetCampaignLevelInfoList().Count;
			    owner.CampaignParam.CurrItemID = owner.GetCampaignChapter(owner.CampaignParam.CurrCampaignType ,chapterCount).GetCampaignLevelInfoList()[levelCount - 1].ItemID;
			}
			CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Trigger(owner);
		}
		
		/// <summary>
		/// Star and state are cast to their enums, and the buy cost is wrapped by
		/// ActionResult.Create.
		/// </summary>
		private static CampaignLevelInfo SetCampaignLevelsInfo(CampaignLevelsDTO dto){
			CampaignLevelInfo info = new CampaignLevelInfo(){ ItemID = dto.levelsID,//战役布阵信息ID
				RemainTimers = dto.remainTimes,// 战役布阵信息剩余次数
				Star = (BattleMark)dto.star,
				State = (LevelsState)dto.state,
				BuyTimeCost = ActionResult.Create(dto.buyTimesCost), 
				BuyTimes = dto.buyTimes, 
				BuyLimitTimes = dto.buyLimitTimes
			};
			return info;
		}
		
		/// <summary>
		/// Each entry is queued on FighterReceiveManager as a FighterReceiveInfo. Called is true
		/// when the entry has no fighter object. When one is present, it is added to the owner and
		/// a power-changed event fires for that fighter. One owner-changed event follows the loop.
		/// </summary>
		private static void HandleFightersAlter (List<FighterReceiveDTO> fighterReceiveList)
		{
			if(fighterReceiveList == null) return;
				
			FighterOwner fighterOwner = God.GetDomain<FighterOwner>();
			FighterReceiveInfo info;
			foreach(var obj in fighterReceiveList)
			{
				  info = new FighterReceiveInfo();
				  info.ItemID = obj.itemID;				
				  info.Star   = obj.star;
				  info.Action = (GodAction)obj.action;
				  info.Called = obj.fighter == null;
				  if(obj.fighter != null)
				  {
						fighterOwner.AddFighter(FighterImpl.Create(obj.fighter));	
					    PlayerEventsEX.GetPlayerEvents(God.Context).onPlayerFightersPowerChanged.Trigger(fighterOwner, null);
				  }
				  	
  		    	  FighterReceiveManager.Create().AddInfo(info);
			}
			FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger (fighterOwner, new System.EventArgs ());		
		}
		
		/// <summary>
		/// Resource changes are applied one by one, and no event is raised here.
		/// </summary>
		private static void HandleResourcesAlter (List<ResourcesAlterDTO> resourcesAlterList)
		{
			if(resourcesAlterList==null)return;
			
            ResourceOwner resourceOwner = God.GetDomain<ResourceOwner>();
			foreach(var obj in resourcesAlterList)
				resourceOwner.UpdateResource(obj);
		}
		
		/// <summary>
		/// A known mission is updated, and a state-change event fires when Update reports a change.
		/// If the DTO marks it abandoned, overdue or rewarded, any reward is shown and then the
		/// mission is deleted. An unknown mission is created only when the DTO carries its mission
		/// data; otherwise the entry is ignored.
		/// </summary>
		private static void HandleMissionAlter (List<MissionAlterDTO> missionAlterList)
		{
            if(missionAlterList == null)
				return;
			
			foreach(var missionAlterDTO in missionAlterList)
			{
				Mission aMission;
				
				if(GetMissionOwner().HasMission(missionAlterDTO.itemID))
				{
					aMission = GetMissionOwner().GetMission(missionAlterDTO.itemID);
					if(aMission.Update(missionAlterDTO))
						MissionEventsEx.GetOnMissionStateChange(MissionEventsEx.GetMissionEvents(God.Context)).Trigger(GetMissionOwner(),new MissionEventArgs(aMission));
					
					if(CheckDelectMission(missionAlterDTO))
					{
						// The reward is shown before deletion and only when the mission's Rewarded
						// flag is set. The common reward view is checked first, and the goods
						// reward is shown only when the common view is not needed.
						if(aMission.Rewarded)
						{
						 	if(CheckNeedToShowCommonMissionReward(aMission))
						 	    God.ViewManager.OpenView(ViewKeys.MISSION_REWARD_VIEW, missionAlterDTO.itemID);
						 	else if(CheckNeedToShowGoodsMissionReward(aMission))
						 		MissionUtil.ShowGoodsReward(aMission.AwardPack);
						}
						
					 	GetMissionOwner().DelectMission(missionAlterDTO.itemID);
						MissionEventsEx.GetOnMissionOwnerChange(MissionEventsEx.GetMissionEvents(God.Context)).Trigger(GetMissionOwner(),null);
					}
				}
				else if(missionAlterDTO.mission!=null)
				{
					aMission = Mission.Create(missionAlterDTO);
					GetMissionOwner().AddMission(aMission);
					
					MissionEventsEx.GetOnMissionOwnerChange(MissionEventsEx.GetMissionEvents(God.Context)).Trigger(GetMissionOwner(),null);
				}
			}
		}
	
		/// <summary>
		/// Every change goes to both the goods owner and the sell-goods owner. One goods-changed
		/// event follows the loop.
		/// </summary>
		private static void HandleGoodsAlter(List<GoodsAlterDTO> goodsAlterList){
			if(goodsAlterList == null) return ;
			
			GoodsOwner goodsOwner = God.GetDomain<GoodsOwner>();
			SellGoodsOwner sellGoodsOwner = DomainUtil.SellGoodsOwner;
			foreach(GoodsAlterDTO vo in goodsAlterList){
				goodsOwner.updateGoods(vo);
				sellGoodsOwner.updateGoods(vo);
			}
			PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Trigger(goodsOwner,new EventArgs());
		}
		
	   	private static bool CheckNeedToShowCommonMissionReward(Mission mission)
	   	{
	   		return MissionTypes.CheckNeedToShowCommonMissionReward(mission.MissionType);
	   	}
		
	   	private static bool CheckNeedToShowGoodsMissionReward(Mission mission)
	   	{
			return MissionTypes.CheckNeedToShowGoodsMissionReward(mission.MissionType);
	   	}
	   	
	   	/// <summary>
	   	/// Compares the raw state number with MissionState.REWARDED converted to int.
	   	/// </summary>
	   	private static bool CheckMissionRewarded(MissionAlterDTO missionAlterDTO)
	   	{
	   		return missionAlterDTO.missionState.Equals(Convert.ToInt32(MissionState.REWARDED));
	   	}
		
		/// <summary>
		/// A mission leaves the owner when it is abandoned, overdue or in the rewarded state.
		/// </summary>
		private static bool CheckDelectMission(MissionAlterDTO missionAlterDTO)
		{
		  	return missionAlterDTO.abandon || missionAlterDTO.overdue || CheckMissionRewarded(missionAlterDTO) ;
		}
	  
	   private static MissionOwner GetMissionOwner()
	   {  
	       return God.GetDomain<MissionOwner>(typeof(MissionOwner));	
	   }
		
	   /// <summary>
	   /// Converts awardList to an AwardPack. The last argument tells listeners whether the DTO
	   /// carried an award list at all.
	   /// </summary>
	   private static void HandleColosseoRankAlter(ColosseoRankAlertDTO dto)
	   {
	   	 if(dto != null)
	   	 {
			AwardPack awardPack = new AwardPack(AwardList.Create(dto.awardList).GetAwardList());
		   	 
		   	 ColosseoEventsEx.GetOnColosseoRankChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Trigger(dto, ColosseoRankChangeEvent.Create(dto.rank,dto.hightestRank ,dto.oldHightestRank, awardPack,(dto.awardList != null)));	   		
	   	 }
	   }
	   
	   /// <summary>
	   /// The new-mail event uses the DTO as its sender and passes no arguments.
	   /// </summary>
	   private static void HandleNewMail(NewMailDTO dto){
	   	if(dto != null){
	   		 MailEventsEx.GetOnNewMail(MailEventsEx.GetMailEvents(God.Context)).Trigger(dto, null);
	   	}
	   }
	
	   /// <summary>
	   /// Castle data is passed on unchanged to UnionWarSOHandler.
	   /// </summary>
	   private static void HandleUnionWarCastle(UnionCastleDTO dto)
	   {
		   if(dto!=null){
                 UnionWarSOHandler.UnionCastleDTOHandler(dto);
           }
	   }
	   private static void HandleUnionWarInfo(UnionWarInfoDTO dto)
	   {
		   if(dto!=null){
			   UnionWarSOHandler.UpdateUnionWarInfo(dto);
		   }
	   }
    }
 }
