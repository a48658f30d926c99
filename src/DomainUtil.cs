/*
 * Gives one static entry point to the game's domain objects and item model data. Every property
 * resolves its object on each read through GD, which forwards to God.GetDomain, so this class
 * keeps no references and each read reflects whatever God holds at that moment. The model helpers
 * all go through the ItemModelOwner domain: GetModel and HasModel query it by numeric ID or alias.
 * The two AddItemModels loaders read a config file from God, decode it as JSON or binary, register
 * each decoded model there and return the package, or return null after logging a decode or
 * registration failure.
 */
using System;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.chat;
using bralania.god.colosseo;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.manor;
using bralania.god.module;
using bralania.god.player;
using bralania.god.ranking;
using bralania.god.shop;
using bralania.core;

/// <summary>
/// The class declares no fields, so all state lives in the domains God returns; the members only
/// forward calls.
/// </summary>
static class DomainUtil
{
    /// <summary>
    /// Each read performs a fresh God.GetDomain lookup, so reading it twice does two lookups; keep
    /// the result in a local when it is used repeatedly.
    /// </summary>
    public static LevelRightOwner LevelRightOwner
    {
        get
        {
            return GD<bralania.god.player.LevelRightOwner>();
        }
    }

    public static BuildingBubbleInfoOwner BuildingBubbleInfoOwner
    {
        // These owner properties do no null check of their own; whatever God.GetDomain returns for
        // the type, including for a type it does not hold, reaches the caller unchanged.
        get { return GD<bralania.god.manor.BuildingBubbleInfoOwner>(); }
    }

    public static bralania.god.battlestage.BattleResultOwner BattleResultOwner
    {
        get { return GD<bralania.god.battlestage.BattleResultOwner>(); }
    }

    public static bralania.god.treasurebox.TreasureBoxOwner TreasureBoxOwner
    {
        get { return GD<bralania.god.treasurebox.TreasureBoxOwner>(); }
    }

    public static bralania.god.player.PayPlanOwner PayPlanOwner
    {
        get
        {
            return GD<bralania.god.player.PayPlanOwner>();
        }
    }

    public static bralania.god.player.VIPOwner VIPOwner
    {
        get
        {
            return GD<bralania.god.player.VIPOwner>();
        }
    }

    public static ResourceOwner ResourceOwner
    {
        get { return GD<ResourceOwner>(); }
    }

    public static FormationOwner FormationOwner
    {
        get
        {
            return GD<FormationOwner>();
        }
    }

    /// <summary>
    /// This is the store that GetModel, HasModel and both AddItemModels loaders read or write, so
    /// all of them depend on God holding this domain.
    /// </summary>
    public static ItemModelOwner ItemModelOwner
    {
        get
        {
            return GD<ItemModelOwner>();
        }
    }

    public static FighterOwner FighterOwner
    {
        get { return GD<FighterOwner>(); }
    }

    public static ShopOwner ShopOwner
    {
        get { return GD<ShopOwner>(); }
    }

    public static ShopModelOwner ShopModelOwner
    {
        get
        {
            return GD<ShopModelOwner>();
        }
    }

    public static bralania.god.package.GoodsOwner GoodsOwner
    {
        get { return GD<bralania.god.package.GoodsOwner>(); }
    }

    public static bralania.god.mission.MissionOwner MissionOwner
    {
        get { return GD<bralania.god.mission.MissionOwner>(); }
    }

    public static bralania.god.skill.EffectModelOwner EffectModelOwner
    {
        get { return GD<bralania.god.skill.EffectModelOwner>(); }
    }

    /// <summary>
    /// Typed lookup by numeric item ID; the cast to T happens inside ItemModelOwner.GetModel, so
    /// what a missing ID or a mismatched type produces is decided there.
    /// </summary>
    public static T GetModel<T>(int itemID) where T : ItemModel
    {
        return ItemModelOwner.GetModel<T>(itemID);
    }

    /// <summary>
    /// Lets callers test an ID before GetModel&lt;T&gt;, so they need not depend on how a missing
    /// ID is reported.
    /// </summary>
    public static bool HasModel(int itemID)
    {
        return ItemModelOwner.HasModel(itemID);
    }

    /// <summary>
    /// Alias overload of the lookup; the alias is passed through unchanged, and any matching rules
    /// belong to ItemModelOwner.
    /// </summary>
    public static T GetModel<T>(string alias) where T : ItemModel
    {
        return ItemModelOwner.GetModel<T>(alias);
    }

    public static bool HasModel(string alias)
    {
        return ItemModelOwner.HasModel(alias);
    }

    /// <summary>
    /// Loads a JSON config of models: the text comes from God.GetConfigText, LitJson maps it onto
    /// ModelPackage&lt;T&gt;, and each entry in ModelList is registered with ItemModelOwner before
    /// the package is returned.
    /// </summary>
    public static ModelPackage<T> AddItemModelsByText<T>(string fileName) where T : ItemModel
    {
        // This read sits outside the try block, so a failure to fetch the config text reaches the
        // caller instead of being logged here.
        string text = God.GetConfigText(fileName);
        try
        {
            var package = LitJson.JsonMapper.ToObject<ModelPackage<T>>(text);
            // Models are added one at a time; if AddModel throws partway, the models already added
            // stay registered even though the method returns null.
            foreach (T model in package.ModelList)
            {
                ItemModelOwner.AddModel(model);
            }
            return package;
        }
        catch (Exception except)
        {
            // Any parse or registration error is logged through Unity and turned into a null
            // return, so callers must null-check the package.
            UnityEngine.Debug.LogException(except);
        }
        return null;
    }

    /// <summary>
    /// Binary counterpart of AddItemModelsByText; T must be an ItemModel that also implements
    /// XSerializable and has a parameterless constructor.
    /// </summary>
    public static SerializableModelPackage<T> AddItemModelsByBin<T>(string fileName)
        where T : ItemModel, XSerializable, new()
    {
        try
        {
            var package = new SerializableModelPackage<T>();
            // Unlike the text loader, the config read happens inside the try, so a missing or
            // unreadable file is also logged and yields null.
            var binBuffer = God.GetConfigBytes(fileName);
            package.Deserialize(ref binBuffer);
            foreach (T model in package.ModelList)
            {
                ItemModelOwner.AddModel(model);
            }
            return package;
        }
        catch (Exception except)
        {
            UnityEngine.Debug.LogException(except);
        }
        return null;
    }

    #region Colosseo
    public static Colosseo Colosseo
    {
        get { return GD<Colosseo>(); }
    }

    public static ColosseoRecordOwner ColosseoRecordOwner
    {
        get { return GD<ColosseoRecordOwner>(); }
    }

    public static RankingOwner RankingOwner
    {
        get { return GD<RankingOwner>(); }
    }
    #endregion

    public static ChatChannelOwner ChatChannelOwner
    {
        get { return GD<ChatChannelOwner>(); }
    }

    public static bralania.god.chat.ChatSystemNoticeModelOwner ChatSystemNoticeModelOwner
    {
        get { return GD<bralania.god.chat.ChatSystemNoticeModelOwner>(); }
    }

    #region News
    public static bralania.god.campaign.CampaignOwner CampaignOwner
    {
        get { return GD<bralania.god.campaign.CampaignOwner>(); }
    }
    #endregion


    public static Player Player
    {
        get { return GD<Player>(); }
    }

    public static bralania.god.expedition.ExpeditionOwner ExpeditionOwner
    {
        get { return GD<bralania.god.expedition.ExpeditionOwner>(); }
    }

    public static bralania.god.player.RoleHeadOwner RoleHeadOwner
    {
        get { return GD<bralania.god.player.RoleHeadOwner>(); }
    }

    public static bralania.god.campaign.CampaignGodAward CampaignGodAward
    {
        get { return GD<bralania.god.campaign.CampaignGodAward>(); }
    }

    #region Trial
    public static bralania.god.trial.TrialOwner TrialOwner
    {
        get { return GD<bralania.god.trial.TrialOwner>(); }
    }
    #endregion

    public static bralania.god.package.SellGoodsOwner SellGoodsOwner
    {
        get { return GD<bralania.god.package.SellGoodsOwner>(); }
    }

    public static bralania.god.union.UnionOwner UnionOwner
    {
        get { return GD<bralania.god.union.UnionOwner>(); }
    }

    public static bralania.god.campaign.CampaignMopUpAwardInfo CampaignMopUpAwardInfo
    {
        get { return GD<bralania.god.campaign.CampaignMopUpAwardInfo>(); }
    }

    public static bralania.god.activity.SignOwner SignOwner
    {
        get { return GD<bralania.god.activity.SignOwner>(); }
    }

    public static bralania.god.activity.FundOwner FundOwner
    {
        get { return GD<bralania.god.activity.FundOwner>(); }
    }

    public static bralania.god.activity.OpenGiftOwner OpenGiftOwner
    {
        get { return GD<bralania.god.activity.OpenGiftOwner>(); }
    }

    public static bralania.god.module.FuncSysOwner FuncSysOwner
    {
        get { return GD<bralania.god.module.FuncSysOwner>(); }
    }

    public static bralania.god.ware.WareMaterialStore WareMaterialStore
    {
        get { return GD<bralania.god.ware.WareMaterialStore>(); }
    }

    public static bralania.god.mail.MailOwner MailOwner
    {
        get { return GD<bralania.god.mail.MailOwner>(); }
    }

    public static bralania.god.main.DemandTypeModelOwner DemandTypeModelOwner
    {
        get { return GD<bralania.god.main.DemandTypeModelOwner>(); }
    }

    public static bralania.god.activity.AnnouncementOwner AnnouncementOwner
    {
        get { return GD<bralania.god.activity.AnnouncementOwner>(); }
    }

    public static bralania.god.totemsecret.TotemSecretOwner TotemSecretOwner
    {
        get { return GD<bralania.god.totemsecret.TotemSecretOwner>(); }
    }

    public static bralania.god.basal.GodActionModelOwner GodActionModelOwner
    {
        get { return GD<bralania.god.basal.GodActionModelOwner>(); }
    }

    public static bralania.god.contentTip.ContentTipOwner ContentTipOwner
    {
        get { return GD<bralania.god.contentTip.ContentTipOwner>(); }
    }

    public static bralania.god.ranking.RankingTypeUIModelOwner RankingTypeUIModelOwner
    {
        get { return GD<bralania.god.ranking.RankingTypeUIModelOwner>(); }
    }

    public static bralania.god.manor.ManorActivityOwner ManorActivityOwner
    {
        get { return GD<bralania.god.manor.ManorActivityOwner>(); }
    }

    public static bralania.god.union.UnionWar UnionWar
    {
        get { return GD<bralania.god.union.UnionWar>(); }
    }

    public static bralania.god.union.UnionWarModelOwner UnionWarModelOwner
    {
        get { return GD<bralania.god.union.UnionWarModelOwner>(); }
    }

    public static bralania.god.activity.ActivitySwitchOwner ActivitySwitchOwner
    {
        get { return GD<bralania.god.activity.ActivitySwitchOwner>(); }
    }
    public static bralania.god.player.PayPlanSuperSaleOwner PayPlanSuperSaleOwner
    {
        get { return GD<bralania.god.player.PayPlanSuperSaleOwner>(); }
    }

    public static bralania.god.ranking.LimitTimeRankOwner LimitTimeRankOwner
    {
        get { return GD<bralania.god.ranking.LimitTimeRankOwner>(); }
    }

    /// <summary>
    /// Single point through which every domain property in this class resolves; changing how
    /// domains are located here changes it for all of them. T is unconstrained, so any check on the
    /// type is left to God.GetDomain.
    /// </summary>
    public static T GD<T>()
    {
        return God.GetDomain<T>();
    }
}
