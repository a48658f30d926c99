/*
 * Copies each section of a GameDTO into its domain owner through DomainUtil and then returns a
 * result already marked succeeded. The class keeps no state of its own, so every effect of a call
 * lands in the owners. Order matters in one place: the first-charge flag reads MissionOwner, so it
 * must come after the missions are added. A few values are written on every call, not only when
 * their section is present.
 */
using System.Collections.Generic;
using dto;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.mission;
using bralania.god.package;
using bralania.god.player;
using bralania.god.shop;
using bralania.god.treasurebox;

/// <summary>
/// Fills the owners from the player's full state (the GameDTO of LoadGame, or one carried in a
/// reply's alterations). Sections the server leaves out are skipped. The work is done before
/// Process returns, so its result is already finished.
/// </summary>
public class GameDataProcessor {

    /// <summary>
    /// Created once when the type is first used; the private constructor keeps this the only
    /// instance.
    /// </summary>
    static readonly GameDataProcessor ins = new GameDataProcessor();

    public static GameDataProcessor Ins {
        get { return ins; }
    }

    GameDataProcessor() {
    }

    public CResult Process(GameDTO dto) {

        // Both the wrapper and its inner list must be non-null; a present but empty list changes
        // nothing.
        if (dto.resourcesList != null && dto.resourcesList.resourcesList != null) {
            ResourceOwner resourceOwner = DomainUtil.ResourceOwner;
            foreach (ResourcesDTO vo in dto.resourcesList.resourcesList) {
                resourceOwner.UpdateResource(vo);
            }
        }

        if (dto.fighterList != null && dto.fighterList.fighterList != null) {
            FighterOwner fighterOwner = DomainUtil.FighterOwner;
            foreach (FighterDTO vo in dto.fighterList.fighterList) {
                // Each fighter DTO is wrapped in a FighterImpl before it is added to the owner.
                fighterOwner.AddFighter(FighterImpl.Create(vo));
            }
        }

        if (dto.player != null) {
            Player player = DomainUtil.Player;
            player.PlayerID = dto.player.playerID;
            player.Name = dto.player.name;
            player.Gender = (Gender)dto.player.gender;
            player.Head = dto.player.head;
            if (dto.player.openFuncSyses != null) {
                foreach (int funcSys in dto.player.openFuncSyses) {
                    // Each listed id is marked open; ids not in the list are left as they were.
                    DomainUtil.FuncSysOwner.UpdateFuncSysMap((GodFuncSys)funcSys, true);
                }
            }
        }
        // This sits outside the player check, so the union ID is written even when dto.player is
        // null.
        DomainUtil.Player.UnionID = dto.unionID;

        // The goods come as held counts; both package owners take them as alterations to that
        // count.
        if (dto.goodsList != null && dto.goodsList.goodsList != null) {
            GoodsOwner goodsOwner = DomainUtil.GoodsOwner;
            SellGoodsOwner sellGoodsOwner = DomainUtil.SellGoodsOwner;
            foreach (GoodsDTO vo in dto.goodsList.goodsList) {
                // One alteration object goes to both owners, with current set to the held number.
                GoodsAlterDTO alter = new GoodsAlterDTO() { itemID = vo.itemID, current = vo.number };
                goodsOwner.updateGoods(alter);
                sellGoodsOwner.updateGoods(alter);
            }
        }

        if (dto.missionList != null && dto.missionList.missionList != null) {
            MissionOwner missionOwner = DomainUtil.MissionOwner;
            foreach (MissionDTO vo in dto.missionList.missionList) {
                // The mission DTO is wrapped in an alteration that carries its own itemID, because
                // Mission.Create takes an alteration.
                missionOwner.AddMission(Mission.Create(new MissionAlterDTO() { itemID = vo.itemID, mission = vo }));
            }
        }

        if (dto.campaignList != null && dto.campaignList.campaignList != null) {
            CampaignOwner campaignOwner = DomainUtil.CampaignOwner;
            foreach (CampaignDTO campaign in dto.campaignList.campaignList) {
                // A campaign with no chapter list is skipped, and the other campaigns still run.
                if (campaign.campaignList == null) continue;
                foreach (CampaignChapterDTO chapter in campaign.campaignList) {
                    // campaignType is cast to CampaignType, and each chapter is converted by
                    // DTOHandler before the update.
                    campaignOwner.UpdateCampaignChapter((CampaignType)campaign.campaignType, DTOHandler.SetCampaignChapter(chapter));
                }
            }
        }

        if (dto.formationList != null && dto.formationList.formationList != null) {
            FormationOwner formationOwner = DomainUtil.FormationOwner;
            foreach (FormationDTO vo in dto.formationList.formationList) {
                // The formation is looked up by the DTO's itemID and changed in place, with its
                // index list and totem both replaced.
                FormationImpl formation = formationOwner.GetFormation((FormationID)vo.itemID);
                formation.IndexList = vo.indexList;
                formation.TotemID = vo.totem;
            }
        }

        if (dto.vip != null) {
            DomainUtil.VIPOwner.Update(dto.vip.level, dto.vip.exp, dto.vip.maxExp);
        }

        if (dto.boxList != null && dto.boxList.boxList != null) {
            TreasureBoxOwner boxOwner = DomainUtil.TreasureBoxOwner;
            foreach (TreasureBoxDTO vo in dto.boxList.boxList) {
                boxOwner.ChangeBox(vo);
            }
        }

        if (dto.shopList != null && dto.shopList.shopList != null) {
            ShopOwner shopOwner = DomainUtil.ShopOwner;
            foreach (ShopStateDTO vo in dto.shopList.shopList) {
                // Both the close-space time and the ever-open flag are set for the shop's type.
                shopOwner.SetCloseSpaceTime((ShopType)vo.shopType, vo.closeSpace);
                shopOwner.SetEverOpen((ShopType)vo.shopType, vo.everOpen);
            }
        }

        // These two flags are set on every call from the DTO's values. The first-charge flag that
        // follows reads the missions added above, so it must stay after them.
        DomainUtil.ManorActivityOwner.SetOpen(ManorMenuType.UNION_FEAST, dto.unionFeast);
        DomainUtil.ManorActivityOwner.SetOpen(ManorMenuType.UNION_WAR, dto.unionWar);
        // First charge stays open while the login's missions hold its PAY_PLAN_ACTIVITY mission;
        // FirstChargePanelController closes it once that reward is taken.
        DomainUtil.ManorActivityOwner.SetOpen(ManorMenuType.FIRST_CHARGE, DomainUtil.MissionOwner.HasMissionOfType(MissionType.PAY_PLAN_ACTIVITY));

        if (dto.payPlanList != null && dto.payPlanList.payPlanList != null) {
            PayPlanOwner payPlanOwner = DomainUtil.PayPlanOwner;
            foreach (PayPlanDTO vo in dto.payPlanList.payPlanList) {
                // Each plan is passed to UpdatePayPlan with true as its second argument.
                payPlanOwner.UpdatePayPlan(vo, true);
            }
        }

        if (dto.fundInfo != null) {
            FundOwner fundOwner = DomainUtil.FundOwner;
            // Each fund is replaced only when its part is present; a missing part keeps the
            // earlier value.
            if (dto.fundInfo.fund != null) {
                fundOwner.Fund = Fund.Create(dto.fundInfo.fund);
            }
            if (dto.fundInfo.wholeFund != null) {
                fundOwner.WholeFund = Fund.Create(dto.fundInfo.wholeFund);
            }
        }

        // Nothing in Process reports a failure, so the result is always marked succeeded.
        var result = new SimpleCResult();
        result.SetSucceed();
        return result;
    }
}
