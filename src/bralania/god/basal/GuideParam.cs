/*
 * Supplies the read-only game-state checks that the Lua Satisfy_ and Completed_ functions call
 * when deciding whether a guide or step applies. Guide and GuideStep each pass a new GuideParam to
 * Lua. Lua reaches the checks through the lazily created GuideParamPO, whose methods each forward
 * to the GuideParam method of the same name. Several checks read flags that GuideManager keeps,
 * such as Battled, BattleFail, the last drama IDs, FirstDramaCompleted and MenuOpend.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.battlestage;
using bralania.god.fighter;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.drama;
using bralania.god.formation;
using bralania.god.trial;
using bralania.god.campaign;
using bralania.god.shop;
using bralania.god.basal;

namespace bralania.god.basal
{
    public class GuideParam : BasePObjectProvider, PObjectProvider<GuideParam.GuideParamPO>
    {
        private GuideParamPO po;

        /// <summary>
        /// Explicit interface implementation that returns the same lazily built wrapper as the
        /// public property.
        /// </summary>
        PObject BasePObjectProvider.PObject
        {
            get { return this.PObject; }
        }

        public GuideParamPO PObject
        {
            get
            {
                if (this.po == null)
                {
                    this.po = new GuideParamPO(this);
                }

                return this.po;
            }
        }

        public bool JudgePlayerLevel(int level){
			return DomainUtil.Player.Level >= level;
		}

		/// <summary>
		/// True only for the drama that GuideManager last recorded after it played.
		/// </summary>
		public bool JudgeDrama(int groupID, int dramaID){
			return 	God.GuideManager.DramaGroupID == groupID && 
					God.GuideManager.DramaID == dramaID;
		}

        public bool JudgeDramaFinished(int groupID)
        {
			int index = 0;

			// An unknown group leaves the index at 0, so the result is then true only when the
			// current group index is above 0.
			DramaGroupModel group = God.GetDomain<DramaGroupModelOwner>().GetGroupByID(groupID);
			if(group != null){
				index = group.Index;
			}

			return index < God.DramaManager.CurrGroupIndex;
        }

		/// <summary>
		/// True when every equipment entry on the lord is equipped, and also when the list is
		/// empty.
		/// </summary>
		public bool JudgeUpgradeQuality(){
			List<FighterEquip> allEquipList = DomainUtil.Player.GetLord().EquipList;

			foreach(FighterEquip equip in allEquipList){
				if(!equip.Equiped){
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Battled is set when a battle is ready to start and cleared when it finishes.
		/// </summary>
		public bool JudgeBattleClosed(){
			return !God.GuideManager.Battled;
		}

		public bool JudgeBattleCreated(){
			return God.GuideManager.Battled;
		}

		/// <summary>
		/// Requires the first drama to be done, no battle in progress, and no BOX or PANEL view
		/// open.
		/// </summary>
		public bool JudgeInManor(){
			if(!God.GuideManager.FirstDramaCompleted){
				return false;
			}

			if(God.IsInBattle){
				return false;
			}

			return  !God.ViewManager.HasOpened(ViewType.BOX) &&
					!God.ViewManager.HasOpened(ViewType.PANEL);
		}
		
		public bool JudgeMenuOpend(){
			return God.GuideManager.MenuOpend;
		}

		public bool JudgeTrailOpend(int index){
			List<TrialInfo> trailListInfos = DomainUtil.TrialOwner.GetTrialList ();

			// A trial list with one entry or none always yields false. Otherwise the Open flag is
			// read at the given index.
			if (trailListInfos.Count > 1) {
				return DomainUtil.TrialOwner.GetTrialList () [index].Open;
			} else {
				return false;
			}

		}
		public bool JudgePlayerUpgradeStar()
		{
			DemandResult value = DomainUtil.Player.GetLord().GetFirstUpStarGoodsCost();
			// True once the current amount of the first star-upgrade cost reaches the expected
			// amount.
			return value.GetCurrentValue() >=value.GetExpectValue();

		}

		public bool JudgeShopOpend(string typeStr){

			// The string is parsed as a ShopType name before the shop owner is asked.
			ShopType type = Enums.ToEnum<ShopType> (typeStr);

			return DomainUtil.ShopOwner.IsOpen (type);
		}

		public bool JudgeChapterOpend(int chapter){
			// This is an equality test, so it is false once the player moves past the given
			// chapter.
			return DomainUtil.CampaignOwner.CampaignParam.CurrChapter == chapter;
		}


		public bool JudgeCampaignLevelOpened(int id){
			GodCampaignLevelsModel model = DomainUtil.ItemModelOwner.GetModel<GodCampaignLevelsModel>(id);


			CampaignLevelInfo levelInfo = DomainUtil.CampaignOwner.GetCampaignLevelInfo(model);

			// A level with no info counts as not passed.
			if (levelInfo != null) {

			  return DomainUtil.CampaignOwner.GetCampaignLevelInfo(model).IsPass();
			} else {
				return false;
			}

		}

		public bool JudgeViewOpened(string key)
		{
			return God.ViewManager.IsOpened(key);
		}
		
		public bool JudgeHasFormationed(int itemID){
			FormationOwner formationOwner = DomainUtil.FormationOwner;
			// Without a current formation the answer is false.
			if (formationOwner.GetCurFormation() != null) {
				return DomainUtil.FormationOwner.HasFormationed(itemID);
			}
			return false;
		}
		
		public bool JudgeInBattle(){
			return God.IsInBattle;
		}

		public bool JudgeBattleFail(){
			return God.GuideManager.BattleFail;
		}
		
		public bool JudgeGuideCompleted(int itemID){
			// True when the guide with that ID has reached END.
			return God.GuideManager.GetGuide(itemID).State == GuideState.END;
		}
		
        /// <summary>
        /// The object exposed to Lua. Each method forwards to the wrapped GuideParam.
        /// </summary>
        public class GuideParamPO : PObject
        {
            private GuideParam guideParam;

            public GuideParamPO(GuideParam guideParam)
            {
                this.guideParam = guideParam;
            }

            public bool JudgePlayerLevel(int level)
            {
                return this.guideParam.JudgePlayerLevel(level);
            }

			public bool JudgeDrama(int groupID, int dramaID){
				return this.guideParam.JudgeDrama(groupID, dramaID);
			}

            public bool JudgeDramaFinished(int groupID)
            {
                return this.guideParam.JudgeDramaFinished(groupID);
            }

			public bool JudgeUpgradeQuality(){
				return this.guideParam.JudgeUpgradeQuality();
			}

			public bool JudgeBattleClosed(){
				return this.guideParam.JudgeBattleClosed();
			}
			
			public bool JudgeBattleCreated(){
				return this.guideParam.JudgeBattleCreated();
			}

			public bool JudgeInManor(){
				return this.guideParam.JudgeInManor();
			}

			public bool JudgeMenuOpend(){
				return this.guideParam.JudgeMenuOpend();
			}

			public bool JudgeTrailOpend(int index)
			{
				return this.guideParam.JudgeTrailOpend(index);
			}

			public bool JudgePlayerUpgradeStar()
			{
				return this.guideParam.JudgePlayerUpgradeStar();
			}

			public bool JudgeShopOpend(string typeStr)
			{
				return this.guideParam.JudgeShopOpend(typeStr);
			}

			public bool JudgeChapterOpend(int chapter)
			{
				return this.guideParam.JudgeChapterOpend(chapter);
			}
			
			public bool JudgeViewOpened(string key)
			{
				return this.guideParam.JudgeViewOpened(key);
			}
			
			public bool JudgeGuideCompleted(int itemID)
			{
				return this.guideParam.JudgeGuideCompleted(itemID);
			}

			public bool JudgeCampaignLevelOpened(int id)
			{
				return this.guideParam.JudgeCampaignLevelOpened(id);
			}
			
			public bool JudgeHasFormationed(int itemID){
				return this.guideParam.JudgeHasFormationed(itemID);
			}
			public bool JudgeInBattle(){
				return this.guideParam.JudgeInBattle();
			}
			public bool JudgeBattleFail(){
				return this.guideParam.JudgeBattleFail();
			}
        }
    }
}
