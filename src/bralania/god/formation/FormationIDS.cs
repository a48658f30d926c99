using System;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.server;

namespace bralania.god.formation
{
    /// <summary>
    /// What each formation is for: its type, whether it fights, and which battle operation it
    /// starts with which of the parameters OpenFormation was given.
    /// </summary>
    public static class FormationIDS
    {
        public static FormationType GetFormationType(FormationID id)
        {
            switch (id)
            {
                case FormationID.MONSTER: return FormationType.MONSTER;
                case FormationID.CAMPAIGN: return FormationType.CAMPAIGN;
                case FormationID.COLOSSEO_ATK: return FormationType.COLOSSEO_ATK;
                case FormationID.COLOSSEO_DEF: return FormationType.COLOSSEO_DEF;
                case FormationID.EXPEDITION: return FormationType.EXPEDITION;
                case FormationID.TOTEM_SECRET: return FormationType.TOTEM_SECRET;
                case FormationID.EXPEDITION_DEF: return FormationType.EXPEDITION_DEF;
                case FormationID.UNION_WAR_DEF: return FormationType.UNION_WAR_DEF;
                case FormationID.UNION_WAR_ATT: return FormationType.UNION_WAR_ATT;
                default: return FormationType.TRIAL;
            }
        }

        /// <summary>
        /// Defence formations are only saved, not fought with.
        /// </summary>
        public static bool IsNotFight(FormationID id)
        {
            return id == FormationID.COLOSSEO_DEF || id == FormationID.EXPEDITION_DEF || id == FormationID.UNION_WAR_DEF;
        }

        /// <summary>
        /// Formations whose fighters keep their HP from one battle to the next.
        /// </summary>
        public static bool ShowHP(FormationID id)
        {
            return id == FormationID.EXPEDITION;
        }

        /// <summary>
        /// A formation that keeps fight status starts as a copy of the campaign lineup.
        /// </summary>
        public static bool IsNeedClone(FormationID id)
        {
            return ShowHP(id);
        }

        /// <summary>
        /// A campaign level may be fought automatically once it is passed; other battles may.
        /// </summary>
        public static bool IsAutoBattleEnable(FormationID id, Attr attr)
        {
            if (IsNotFight(id))
            {
                return false;
            }
            if (id == FormationID.CAMPAIGN)
            {
                int levelID = (int)GetLong(attr, "CampaingnLevelID");
                CampaignLevelInfo info = DomainUtil.CampaignOwner.GetCampaignLevelInfo(
                    DomainUtil.ItemModelOwner.GetModel<CampaignLevelsModel>(levelID));
                return info != null && info.IsPass();
            }
            return true;
        }

        /// <summary>
        /// Sends the current lineup of the formation: a save for a defence formation, else the
        /// battle start of its kind, with the keys OpenFormation's callers set.
        /// </summary>
        public static void RequestBattle(FormationID id, Attr attr, Action<GodResponse> callback)
        {
            BattleService service = God.GetService<BattleService>();
            dto.EmbattleDTO embattle = DomainUtil.FormationOwner.GetCurFormation().Change2EmbattleDTO();
            if (IsNotFight(id))
            {
                service.Embattle(((long)id).ToString(), embattle, callback);
                return;
            }
            switch (id)
            {
                case FormationID.CAMPAIGN:
                    service.CampaignBattle((int)GetLong(attr, "CampaingnLevelID"), embattle, callback);
                    break;
                case FormationID.COLOSSEO_ATK:
                    service.ColosseoBattle(GetLong(attr, "playerID"), GetLong(attr, "ID"), embattle, callback);
                    break;
                case FormationID.EXPEDITION:
                    service.ExpeditionLevelsBattle(GetLong(attr, "ExpedotionLevelID"), embattle, callback);
                    break;
                case FormationID.TOTEM_SECRET:
                    service.TotemSecretBattle(embattle, (int)GetLong(attr, "totemItemID"), callback);
                    break;
                case FormationID.UNION_WAR_ATT:
                    service.UnionCastleBattle((int)GetLong(attr, "index"), GetLong(attr, "levelID"), embattle, callback);
                    break;
                default:
                    service.TrialBattle((int)GetLong(attr, "TrialID"), embattle, callback);
                    break;
            }
        }

        private static long GetLong(Attr attr, string key)
        {
            return Convert.ToInt64(attr.Get<object>(key, null));
        }
    }
}
