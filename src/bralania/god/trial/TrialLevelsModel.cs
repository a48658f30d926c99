/*
 * Config model for one trial difficulty level. It is a plain data holder whose difficulty is
 * parsed from the Level string. The level limit and award list are not stored. Each call looks up
 * the monster team named by MonsterTeam.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.module.fighter;

namespace bralania.god.trial
{
    public class TrialLevelsModel : ItemModel
    {
        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Level { get;  set; }
        /// <summary>
        /// Converts the stored Level string to the enum each time it is called.
        /// </summary>
        public TrialLevel GetTrialLevel()
        {
            return Enums.ToEnum<TrialLevel>(Level);
        }

        public GodItemType ItemType { get { return GodItemType.TRIAL_LEVELS; } }
        public string Name { get; set; }
        public string Desc { get; set; }//描述

        public string TrialAlias { get; set; }
        public string MonsterTeam { get; set; }

        /// <summary>
        /// The limit is the level of the referenced monster team, read fresh from the model owner
        /// on each call.
        /// </summary>
        public int GetLimitLevel()
        {
            return this.GetMonsterTeamModel().Level;
        }

        public List<Award> GetAwardList()
        {
            return GetMonsterTeamModel().GetPreviewAwardList();
        }

        private MonsterTeamModel GetMonsterTeamModel()
        {
            return DomainUtil.ItemModelOwner.GetModel<MonsterTeamModel>(this.MonsterTeam);
        }
    }
}
